// Stand-in for the control library Infusion.Silverlight.Controls, which can't be had: its input
// controls, drawn as their Text with a box or a glyph.
using System.Windows;

namespace Infusion.Silverlight.Controls.Input
{
    public class DropDownList : TextControl
    {
        public DropDownList()
        {
            Box.BorderThickness = new Thickness(1);
            AddGlyph(1, "\u25BE");
        }
    }

    public class CheckBox : TextControl
    {
        public CheckBox()
        {
            AddGlyph(0, "\u2610");
        }
    }

    public class NumericUpDown : TextControl
    {
        public NumericUpDown()
        {
            Box.BorderThickness = new Thickness(1);
            AddGlyph(1, "\u2195");
        }
    }
}
