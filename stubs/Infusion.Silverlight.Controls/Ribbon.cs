// Stand-in for the control library Infusion.Silverlight.Controls, which can't be had: its ribbon.
// The tabs share one row: each draws its header at its own place in the header line and shows its
// groups only while it is selected.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace Infusion.Silverlight.Controls.Ribbon
{
    public enum ButtonMenuStyle
    {
        NoArrow,
        Arrow
    }

    public class Ribbon : Grid
    {
        const double HeaderWidth = 80;
        RibbonTab selectedTab;

        public Ribbon()
        {
            RowDefinitions.Add(new RowDefinition());
            RowDefinitions.Add(new RowDefinition());
            Loaded += new RoutedEventHandler(Ribbon_Loaded);
        }

        /// <summary>
        /// True: a click on a tab header does not select the tab.
        /// </summary>
        public bool StopMouseEvents { get; set; }

        public RibbonTab SelectedTab
        {
            get { return selectedTab; }
            set
            {
                selectedTab = value;
                foreach (RibbonTab tab in Children.OfType<RibbonTab>())
                    tab.IsSelected = tab == value;
            }
        }

        /// <summary>
        /// Lines the headers up, puts the ribbon's own buttons at the right of the header line and
        /// selects the first tab; everything else stays in the row above.
        /// </summary>
        void Ribbon_Loaded(object sender, RoutedEventArgs e)
        {
            List<RibbonTab> tabs = Children.OfType<RibbonTab>().ToList();
            for (int index = 0; index < tabs.Count; index++)
                tabs[index].Header.Margin = new Thickness(index * HeaderWidth, 2, 0, 2);
            foreach (RibbonButton button in Children.OfType<RibbonButton>())
            {
                SetRow(button, 1);
                button.HorizontalAlignment = HorizontalAlignment.Right;
                button.VerticalAlignment = VerticalAlignment.Top;
            }
            SelectedTab = tabs.FirstOrDefault();
        }
    }

    [ContentProperty("Children")]
    public class RibbonTab : UserControl
    {
        internal readonly TextBlock Header = new TextBlock();
        readonly StackPanel groups = new StackPanel();

        public RibbonTab()
        {
            Header.HorizontalAlignment = HorizontalAlignment.Left;
            Header.MouseLeftButtonUp += new MouseButtonEventHandler(Header_MouseLeftButtonUp);
            groups.Orientation = Orientation.Horizontal;
            StackPanel layout = new StackPanel();
            layout.Children.Add(Header);
            layout.Children.Add(groups);
            Content = layout;
            Grid.SetRow(this, 1);
        }

        public UIElementCollection Children
        {
            get { return groups.Children; }
        }

        public string Text
        {
            get { return Header.Text; }
            set { Header.Text = value; }
        }

        internal bool IsSelected
        {
            set
            {
                groups.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
                Header.FontWeight = value ? FontWeights.Bold : FontWeights.Normal;
            }
        }

        void Header_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Ribbon ribbon = Parent as Ribbon;
            if (!ribbon.StopMouseEvents)
                ribbon.SelectedTab = this;
        }
    }

    /// <summary>
    /// Stacks its items three to a column, with its Text as the label below them.
    /// </summary>
    [ContentProperty("Children")]
    public class RibbonTabGroup : UserControl
    {
        readonly Grid items = new Grid();
        readonly TextBlock label = new TextBlock();

        public RibbonTabGroup()
        {
            for (int row = 0; row < 3; row++)
                items.RowDefinitions.Add(new RowDefinition());
            label.HorizontalAlignment = HorizontalAlignment.Center;
            StackPanel layout = new StackPanel();
            layout.Children.Add(items);
            layout.Children.Add(label);
            Border box = new Border();
            box.BorderBrush = new SolidColorBrush(Colors.Gray);
            box.BorderThickness = new Thickness(0, 0, 1, 0);
            box.Padding = new Thickness(2);
            box.Child = layout;
            Content = box;
            Loaded += new RoutedEventHandler(RibbonTabGroup_Loaded);
        }

        public UIElementCollection Children
        {
            get { return items.Children; }
        }

        public string Text
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        void RibbonTabGroup_Loaded(object sender, RoutedEventArgs e)
        {
            for (int index = 0; index < items.Children.Count; index++)
            {
                if (index % 3 == 0)
                    items.ColumnDefinitions.Add(new ColumnDefinition());
                Grid.SetRow((FrameworkElement)items.Children[index], index % 3);
                Grid.SetColumn((FrameworkElement)items.Children[index], index / 3);
            }
        }
    }

    /// <summary>
    /// A click raises ButtonClick and leaves the button pressed until ResetVisualStyle.
    /// </summary>
    public class RibbonButton : TextControl
    {
        static readonly Brush PressedBrush = new SolidColorBrush(Color.FromArgb(255, 255, 226, 148));
        readonly TextBlock arrow;
        ButtonMenuStyle buttonMenuStyle;

        public RibbonButton()
        {
            arrow = AddGlyph(1, "\u25BE");
            ButtonMenuStyle = ButtonMenuStyle.NoArrow;
            ResetVisualStyle();
            MouseLeftButtonUp += new MouseButtonEventHandler(RibbonButton_MouseLeftButtonUp);
        }

        public event MouseButtonEventHandler ButtonClick;

        public bool HasHardBorder
        {
            get { return Box.BorderThickness.Left > 0; }
            set { Box.BorderThickness = new Thickness(value ? 1 : 0); }
        }

        public ButtonMenuStyle ButtonMenuStyle
        {
            get { return buttonMenuStyle; }
            set
            {
                buttonMenuStyle = value;
                arrow.Visibility = value == ButtonMenuStyle.Arrow ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public void ResetVisualStyle()
        {
            Box.Background = new SolidColorBrush(Colors.Transparent);
        }

        void RibbonButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Box.Background = PressedBrush;
            if (ButtonClick != null)
                ButtonClick(this, e);
        }
    }

    public class RibbonButtonGroupButton : RibbonButton
    {
    }

    public class RibbonLabel : TextControl
    {
    }
}
