/*
 * Shows a backstage info page whose buttons get hard borders and whose submit button opens a
 * drop-down menu just below itself. Localize first sets fonts on the page's text blocks. It then
 * opens a named XML resource from the resource zip, hands the stream to the base class, and
 * finally applies ribbon metadata. When the page animates out, the submit menu is hidden and the
 * button's look is reset, so the page does not reopen with a menu still showing. The click
 * rectangle forwards left-button release to ClickMe only after SetClickEvent is called.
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
using Infusion.Silverlight.Controls.Menu;

namespace WordTransitionHelper
{
    public partial class Word2010BackstageInfo : Office2010ControlBase
    {
        public Word2010BackstageInfo()
        {
            InitializeComponent();

            ButtonQuickPublish.HasHardBorder = true;
            ButtonSubmitForm.HasHardBorder = true;
            ButtonSubmitForm.ButtonClick += ButtonSubmitForm_ButtonClick;
            // The submit button shows no arrow; its click opens MenuSubmitForm through the handler
            // above instead.
            ButtonSubmitForm.ButtonMenuStyle = ButtonMenuStyle.NoArrow;
            ButtonDesignChecker.HasHardBorder = true;
            ButtonFormOptions.HasHardBorder = true;
            ButtonFormProperties.HasHardBorder = true;
            ButtonFormOptions.HasHardBorder = true;

            this.Loaded += Word2010BackstageInfo_Loaded;
            this.OnAnimatedOut += Word2010BackstageInfo_OnAnimatedOut;
        }

        void Word2010BackstageInfo_OnAnimatedOut(object sender, EventArgs e)
        {
            // Hiding the menu here, together with the Collapsed check in the click handler, is
            // what lets the next click open it again.
            MenuSubmitForm.Hide(false);
            ButtonSubmitForm.ResetVisualStyle();
        }

        void Word2010BackstageInfo_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            Visibility = System.Windows.Visibility.Visible;
        }

        void ButtonVersions_ButtonClick(object sender, MouseButtonEventArgs e)
        {
            
        }

        void ButtonCheckForIssues_ButtonClick(object sender, MouseButtonEventArgs e)
        {
        }

        void ButtonSubmitForm_ButtonClick(object sender, MouseButtonEventArgs e)
        {
            // A click while the menu is already showing does nothing, so the menu is never shown
            // twice.
            if (MenuSubmitForm.Visibility == Visibility.Collapsed)
                ShowMenu(ButtonSubmitForm, MenuSubmitForm);
        }

        private void ShowMenu(FrameworkElement ele, Infusion.Silverlight.Controls.Menu.Menu menu)
        {
            // The button's top-left corner is mapped into MenuStackPanel coordinates, and the
            // menu's top is placed 5 px below the button's bottom edge. For example, a button at Y
            // 120 with height 40 puts the menu at Y 165, with X fixed at 0.
            menu.Show(false, new Point(0.0, ele.TransformToVisual(MenuStackPanel).Transform(new Point()).Y + ele.ActualHeight + 5.0));
        }

        public override void Localize(string lang)
        {
            FontManager.SetTextBlockFonts(InfoTitle);
            FontManager.SetTextBlockFonts(PublishTitle);
            FontManager.SetTextBlockFonts(PublishText);
            FontManager.SetTextBlockFonts(PublishText2);
            FontManager.SetTextBlockFonts(SubmitTitle);
            FontManager.SetTextBlockFonts(SubmitText);
            FontManager.SetTextBlockFonts(SubmitText2);
            FontManager.SetTextBlockFonts(DesignTitle);
            FontManager.SetTextBlockFonts(DesignText);
            FontManager.SetTextBlockFonts(DesignText2);
            FontManager.SetTextBlockFonts(DesignText3);

            string uri = ConfigManager.GetXMLURI("2010RibbonBackstageInfo");
            // The named resource must exist in ResourceZIP, because its Stream is read on the next
            // line with no check.
            StreamResourceInfo xmlStream = Application.GetResourceStream(ConfigManager.ResourceZIP, new Uri(uri, UriKind.Relative));

            base.Localize(xmlStream.Stream);

            // Runs after base.Localize has consumed the XML stream.
            ApplyRibbonMetaData();
        }

        private void ClickRect_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ClickMe();
        }

        public void SetClickEvent()
        {
            // Each call adds another handler, so calling this twice makes one click run ClickMe
            // twice.
            ClickRect.MouseLeftButtonUp += new MouseButtonEventHandler(ClickRect_MouseLeftButtonUp);
        }
    }
}
