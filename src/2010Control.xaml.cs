using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using Infusion.Silverlight.Controls;

namespace WordTransitionHelper
{
    public partial class Word2010Control : TransitionCommon.Office2010ControlBase
    {
        public bool IsRibbonHitTestVisible = false;

        public Word2010Control()
        {
            InitializeComponent();

            // Have to start with this control off my default. Update gets road when shown.
            this.Opacity = 0;                        
         }

        void ClickRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            base.ClickMe();
        }

        /// <summary>
        /// Names on this control are searched first; the ribbon is searched only when nothing here
        /// matches.
        /// </summary>
        public override System.Windows.DependencyObject FindItem(string findName)
        {
            DependencyObject returned = base.FindItem(findName);
            if (returned != null)
                return returned;
            else
                return this.RibbonCtrl2010.FindObject(findName);
        }
    

        public override void Localize(String lang)
        {
            string url = TransitionCommon.ConfigManager.GetXMLURI("2010Ribbon");
            // If the package has no entry at this URI, sri is null and this throws.
            StreamResourceInfo sri = System.Windows.Application.GetResourceStream(TransitionCommon.ConfigManager.ResourceZIP, new Uri(url, UriKind.Relative));
            base.Localize(sri.Stream);

            // The field is read only here, after the ribbon is built, so changing it has no effect
            // until Localize runs again.
            this.RibbonCtrl2010.IsHitTestVisible = this.IsRibbonHitTestVisible;

            // IF ANYONE tries to remove this base.applyribbonmetadata IT WILL MAKE SURE THERE'S NO RIBBON TOOLTIPS for this control. 
            // PLEASE TEST WITH OTHER PROJECTS BEFORE REMOVING.
            base.ApplyRibbonMetaData();            
        }
    }
}
