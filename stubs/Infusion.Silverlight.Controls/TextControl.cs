// Stand-in for the control library Infusion.Silverlight.Controls, which can't be had: the base of
// its controls that show a Text, a row in a box.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Infusion.Silverlight.Controls
{
    public class TextControl : UserControl
    {
        readonly TextBlock text = new TextBlock();
        protected readonly StackPanel Row = new StackPanel();
        protected readonly Border Box = new Border();

        public TextControl()
        {
            text.Margin = new Thickness(3, 1, 3, 1);
            Row.Orientation = Orientation.Horizontal;
            Row.Children.Add(text);
            Box.BorderBrush = new SolidColorBrush(Colors.Gray);
            Box.Child = Row;
            Content = Box;
        }

        public string Text
        {
            get { return text.Text; }
            set { text.Text = value; }
        }

        /// <summary>
        /// Puts a glyph before (index 0) or after (index 1) the text.
        /// </summary>
        protected TextBlock AddGlyph(int index, string glyph)
        {
            TextBlock block = new TextBlock();
            block.Text = glyph;
            Row.Children.Insert(index, block);
            return block;
        }
    }
}
