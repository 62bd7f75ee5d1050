/*
 * Hosts a Word 2003-style window whose menu toolbar and three button toolbars are rebuilt from
 * scratch each time a culture is applied. The constructor records the margin the layout gave each
 * toolbar. Localize later swaps every toolbar field for a new instance and places it using those
 * saved margins. Each swap unhooks click handling from the old toolbar, removes it from the
 * Word2003 panel, adds the new one, runs Init with the bar name and culture, then Load, and only
 * then hooks click handling again. Child popups go on a separate canvas at absolute coordinates.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Browser;
using System.Windows.Printing;

using Infusion.Silverlight.Controls;
using TransitionCommon;

namespace WordTransitionHelper
{
    public partial class Word2003Control : Office2003ControlBase
    {
        /// <summary>
        /// Saved once in the constructor. After Localize, the toolbar fields point at replacement
        /// instances, so these copies are the only record of the original layout positions.
        /// </summary>
        System.Windows.Thickness rootToolbarMargin = new System.Windows.Thickness();
        System.Windows.Thickness questionToolbarMargin = new System.Windows.Thickness();
        System.Windows.Thickness standardToolbarMargin = new System.Windows.Thickness();
        System.Windows.Thickness formatToolbarMargin = new System.Windows.Thickness();

        public Word2003Control()
        {
            InitializeComponent();
            // Must run before any Localize call, while the fields still hold the instances
            // declared in the layout.
            rootToolbarMargin = RootMenuToolbar.Margin;
            questionToolbarMargin = QuestionToolbar.Margin;
            standardToolbarMargin = StandardToolbar.Margin;
            formatToolbarMargin = FormattingToolbar.Margin;
        }

        public override void AddChildWindow(FrameworkElement ele, System.Windows.Point point)
        {
            // The point is read as Left/Top on ChildPopupCanvas, so it must already be in that
            // canvas's coordinates.
            ChildPopupCanvas.Children.Add(ele);
            Canvas.SetLeft(ele, point.X);
            Canvas.SetTop(ele, point.Y);
        }

        /// <summary>
        /// Used to localize inject control strings, as whell as load xml menu file
        /// </summary>
        /// <param name="culture">string specifiying localization language</param>
        public override void Localize(string culture)
        {
            ImageBackground.Source = ConfigManager.GetIcon("Images/Large/2007Background.png");

            // Click handling is detached from the old instance before it leaves the panel and is
            // reattached only after the new one has loaded.
            RemoveToolBarClickHandling(RootMenuToolbar);
            Word2003.Children.Remove(RootMenuToolbar);
            RootMenuToolbar = new Office2003RootMenuToolBar();
            RootMenuToolbar.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            RootMenuToolbar.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            RootMenuToolbar.Margin = rootToolbarMargin;
            // Only the root menu bar gets a z-index here, so it draws above the button toolbars,
            // which keep the default value.
            Canvas.SetZIndex(RootMenuToolbar, 20000);

            Word2003.Children.Add(RootMenuToolbar);

            // Init receives the bar name and culture before Load runs, because Load comes second
            // in every rebuild here.
            RootMenuToolbar.Init("RootMenuToolbar", culture);
            RootMenuToolbar.Load();

            AddToolBarClickHandling(RootMenuToolbar);

            // Passed by ref so the field itself ends up pointing at the newly created toolbar.
            UpdateButtonToolBar(ref StandardToolbar, "StandardToolbar", culture, HorizontalAlignment.Left, standardToolbarMargin);
            UpdateButtonToolBar(ref FormattingToolbar, "FormattingToolbar", culture, HorizontalAlignment.Left, formatToolbarMargin);

            UpdateButtonToolBar(ref QuestionToolbar, "QuestionToolbar", culture, HorizontalAlignment.Right, questionToolbarMargin);
            // Set after the rebuild because UpdateButtonToolBar replaces the instance, and a value
            // set earlier would be lost with the old toolbar.
            QuestionToolbar.BackgroundOff = true;

            tbHowToUse.Text = LibraryStringManager.GetStringByName("HowToUse");
            tbHowToUse.FontSource = FontManager.FontSource;
        }

        /// <summary>
        /// generic method to add/update a button toolbar to the host panel
        /// </summary>
        /// <param name="toolbar">ref to toolbar being updated</param>
        /// <param name="barName">name of toolbar</param>
        /// <param name="culture">culture name</param>
        /// <param name="hortAlign">horizontal alignment of the toolbar</param>
        /// <param name="margin">margin of the toolbar</param>
        private void UpdateButtonToolBar(ref Office2003ButtonMenuToolbar toolbar, string barName, string culture, HorizontalAlignment hortAlign, System.Windows.Thickness margin)
        {
            // Same sequence as the root menu rebuild in Localize, except that no z-index is set,
            // so these bars stay beneath the root menu.
            RemoveToolBarClickHandling(toolbar);
            Word2003.Children.Remove(toolbar);

            toolbar = new Office2003ButtonMenuToolbar();
            toolbar.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            toolbar.HorizontalAlignment = hortAlign;
            toolbar.Margin = margin;
            Word2003.Children.Add(toolbar);

            toolbar.Init(barName, culture);
            toolbar.Load();

            AddToolBarClickHandling(toolbar);
        }

        public void ClickMe()
        {
        }
    }
}
