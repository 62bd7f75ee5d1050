/*
 * Sets up the backstage "New" page of a Word 2010 demo. Localize applies fonts and localized
 * strings to the title and type text blocks, then passes an XML stream from the shared resource
 * ZIP to the base class. SetClickEvent hooks the click rectangle so that releasing the left button
 * calls base ClickMe.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using TransitionCommon;
using Infusion.Silverlight.Controls;

namespace WordTransitionHelper
{
    public partial class Word2010BackstageNew : Office2010ControlBase
    {
        public Word2010BackstageNew()
        {
            // InitializeComponent must come first, because ButtonDesignForm is only created when
            // the XAML loads.
            this.InitializeComponent();

            // make sure button has border.
            this.ButtonDesignForm.HasHardBorder = true;
        }

        private void Word2010BackstageNew_Loaded(object sender, RoutedEventArgs e) 
        {
            this.Visibility = Visibility.Visible;
        }

        public override void Localize(String lang)
        {
            // Each text block gets its font set before its text is assigned from the string table.
            FontManager.SetTextBlockFonts(TemplateTitle);
            TemplateTitle.Text = LibraryStringManager.GetStringByName("TemplateTitle");


            FontManager.SetTextBlockFonts(TypeTitle);
            TypeTitle.Text = LibraryStringManager.GetStringByName("TypeTitle");
            FontManager.SetTextBlockFonts(TypeText);
            TypeText.Text = LibraryStringManager.GetStringByName("TypeText");
            FontManager.SetTextBlockFonts(TypeText2);
            TypeText2.Text = LibraryStringManager.GetStringByName("TypeText2");
            FontManager.SetTextBlockFonts(TypeText3);
            TypeText3.Text = LibraryStringManager.GetStringByName("TypeText3");

            // The key maps to a relative path inside ConfigManager.ResourceZIP.
            string url = ConfigManager.GetXMLURI("2010RibbonBackstageNew");
            StreamResourceInfo sri = System.Windows.Application.GetResourceStream(ConfigManager.ResourceZIP, new Uri(url, UriKind.Relative));
            base.Localize(sri.Stream);

            // IF ANYONE tries to remove this base.applyribbonmetadata IT WILL MAKE SURE THERE'S NO RIBBON TOOLTIPS for this control. 
            // PLEASE TEST WITH OTHER PROJECTS BEFORE REMOVING.
            base.ApplyRibbonMetaData();
        }

        void ClickRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            base.ClickMe();
        }

        public void SetClickEvent()
        {
             // Each call adds one more handler, so calling this twice runs ClickMe twice per
             // release.
             this.ClickRect.MouseLeftButtonUp += new MouseButtonEventHandler(ClickRect_MouseLeftButtonUp);
        }
    }
}
