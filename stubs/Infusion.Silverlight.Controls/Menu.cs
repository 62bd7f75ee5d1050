// Stand-in for the control library Infusion.Silverlight.Controls, which can't be had: its menus.
// Show and Hide take an animate flag that the stand-in does not animate.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infusion.Silverlight.Controls.Menu
{
    public class Menu : StackPanel
    {
        public Menu()
        {
            Background = new SolidColorBrush(Colors.White);
        }

        /// <summary>
        /// Places the menu at the point in its Canvas and shows it.
        /// </summary>
        public void Show(bool animate, Point point)
        {
            Canvas.SetLeft(this, point.X);
            Canvas.SetTop(this, point.Y);
            Visibility = Visibility.Visible;
        }

        public void Hide(bool animate)
        {
            Visibility = Visibility.Collapsed;
        }
    }

    public class MenuItem : TextControl
    {
    }

    public class LargeMenuItem : TextControl
    {
        public LargeMenuItem()
        {
            FontSize = 14;
        }
    }

    public class MenuTitleItem : TextControl
    {
        public MenuTitleItem()
        {
            FontWeight = FontWeights.Bold;
        }
    }

    public class SingleImageMenuItem : TextControl
    {
    }

    public class MenuButton : TextControl
    {
        public MenuButton()
        {
            Box.BorderThickness = new Thickness(1);
        }
    }

    /// <summary>
    /// Holds its MenuButtons in a row.
    /// </summary>
    public class ButtonGroupMenuItem : StackPanel
    {
        public ButtonGroupMenuItem()
        {
            Orientation = Orientation.Horizontal;
        }
    }
}
