/*
 * Word 2010 ribbon whose XAML-built RibbonCtrl is handed to the base class, so SetMode can switch
 * its mouse-event blocking.
 */
using System.Windows;
using System.Windows.Controls;
using Infusion.Silverlight.Controls.Ribbon;
using TransitionCommon;

namespace WordTransitionHelper
{
    public partial class Word2010Ribbon : OfficeRibbonBase
    {
        public Word2010Ribbon()
        {
            InitializeComponent();
            RibbonControl = RibbonCtrl; //needed to define how to turn off the ribbon
        }

        public void SetMode(bool mode)
        {
            // Depends on the constructor having assigned RibbonControl.
            RibbonControl.StopMouseEvents = mode;
        }
    }
}
