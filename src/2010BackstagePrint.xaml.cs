/*
 * Shows a backstage print page. Localize sets the title's font and localized text, loads a named
 * XML resource from the resource zip into the base class, and then applies ribbon metadata. The
 * click rectangle calls ClickMe only after SetClickEvent is run.
 */
using TransitionCommon;
using System.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Resources;
using System.Linq.Expressions;
using System.Windows.Browser;
using System.Windows.Input;
using Infusion.Silverlight.Controls;
using Infusion.Silverlight.Controls.Ribbon;

namespace WordTransitionHelper
{
    public partial class Word2010BackstagePrint : Office2010ControlBase
    {
        public Word2010BackstagePrint()
        {
           InitializeComponent();
        }

        void Word2010BackstagePrint_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Visibility = System.Windows.Visibility.Visible;
        }

        public override void Localize(string lang)
        {
            FontManager.SetTextBlockFonts(PrintTitle);
            PrintTitle.Text = LibraryStringManager.GetStringByName("PrintTitle");

            // The resource must exist in ResourceZIP, because its Stream is read without a check
            // before it is passed to base.Localize.
            string uri = ConfigManager.GetXMLURI("2010RibbonBackstagePrint");
            StreamResourceInfo xmlStream = Application.GetResourceStream(ConfigManager.ResourceZIP, new Uri(uri, UriKind.Relative));

            base.Localize(xmlStream.Stream);

            ApplyRibbonMetaData();
        }

        private void ClickRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ClickMe();
        }

        public void SetClickEvent()
        {
            // Every call adds one more handler, so repeated calls make a single click invoke
            // ClickMe more than once.
            ClickRect.MouseLeftButtonUp += new MouseButtonEventHandler(ClickRect_MouseLeftButtonUp);
        }
    }
}
