using System.Windows;
using System.Windows.Controls;
using Infusion.Silverlight.Controls.Ribbon;

namespace TransitionCommon
{
    public class OfficeRibbonBase : UserControl
    {
        Ribbon ribbonControl;

        /// <summary>
        /// Setting it turns the ribbon's mouse handling off: the guide's ribbon is a picture until
        /// SetMode says otherwise.
        /// </summary>
        public Ribbon RibbonControl
        {
            get { return ribbonControl; }
            set
            {
                ribbonControl = value;
                ribbonControl.StopMouseEvents = true;
            }
        }

        /// <summary>
        /// Looks the name up in the ribbon's own XAML.
        /// </summary>
        public DependencyObject FindObject(string name)
        {
            return FindName(name) as DependencyObject;
        }
    }
}
