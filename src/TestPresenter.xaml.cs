/*
 * Hosts the ribbon and backstage views in an editing mode for building and testing click
 * sequences. InitializeViews loads Sequences.xml, wires the buttons, registers each control in
 * Views and subscribes to its Click by interface. It then binds the list to ComboView and
 * localizes every view. Clicking an interactive view makes its sequence current and shows it in
 * ItemProps, where Test runs it, Stop resets and Copy serializes all sequences. The ItemProps
 * panel can be dragged, tracked through movingItemProp and the grab offset p.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Resources;
using System.Xml.Linq;
using TransitionCommon;

namespace WordTransitionHelper
{
	public partial class TestPresenter : TransitionPresenterBase
	{
		public TestPresenter()
		{
			// Required to initialize variables
			InitializeComponent();
		}
 
		public override void InitializeViews()
		{
			StreamResourceInfo fileInfo = Application.GetResourceStream(ConfigManager.ResourceZIP, new Uri("XML/Sequences.xml", UriKind.Relative)); 
            base.LoadXML(fileInfo.Stream);

			// ready the buttons for use
			ItemProps.ButtonSequenceTest.Click += new RoutedEventHandler(ButtonSequenceTest_Click);
			ItemProps.ButtonSequenceStop.Click += new RoutedEventHandler(ButtonSequenceStop_Click);
			ItemProps.ButtonSequenceAddBC.Click += new RoutedEventHandler(ButtonSequenceAddBC_Click);
			ItemProps.MouseLeftButtonDown += new MouseButtonEventHandler(ItemProps_MouseLeftButtonDown);
			this.MouseLeftButtonUp += new MouseButtonEventHandler(TransitionPresenter_MouseLeftButtonUp);
			this.MouseMove += new MouseEventHandler(TransitionPresenter_MouseMove);
			ButtonLoad.Click += new RoutedEventHandler(ButtonLoad_Click);
			ComboView.SelectionChanged += new SelectionChangedEventHandler(ComboView_SelectionChanged);
			ButtonCopy.Click += new RoutedEventHandler(ButtonCopy_Click);

			RibbonCtrl2010.IsRibbonHitTestVisible = true;
			// With IsHitTestVisible false, ClickRect takes no mouse input, so pointer events go to
			// the elements beneath it; each backstage control below gets the same setting.
			RibbonCtrl2010.ClickRect.IsHitTestVisible = false;
			RibbonCtrl2010.IsAdminMode = true;

			// Each entry pairs a control with three flags and a point. The ribbon sets no flag,
			// the menu sets the first, and every backstage control sets the second.
			Views.Add(new TransitionViewMetaData(false, false, false, RibbonCtrl2010, new Point(10, 60)));
			Views.Add(new TransitionViewMetaData(true, false, false, MenuCtrl, new Point(10, 60)));
			Views.Add(new TransitionViewMetaData(false, true, false, InfoPath2010BackstageCtrl, new Point(0, 50)));						
			InfoPath2010BackstageCtrl.ClickRect.IsHitTestVisible = false;			
			Views.Add(new TransitionViewMetaData(false, true, false, InfoPath2010BackstageInfoCtrl, new Point(120, 60)));
			InfoPath2010BackstageInfoCtrl.ClickRect.IsHitTestVisible = false;
			Views.Add(new TransitionViewMetaData(false, true, false, InfoPath2010BackstageRecentCtrl, new Point(120, 60)));
			InfoPath2010BackstageRecentCtrl.ClickRect.IsHitTestVisible = false;
			Views.Add(new TransitionViewMetaData(false, true, false, InfoPath2010BackstageNewCtrl, new Point(120, 60)));
			InfoPath2010BackstageNewCtrl.ClickRect.IsHitTestVisible = false;
			Views.Add(new TransitionViewMetaData(false, true, false, InfoPath2010BackstagePrintCtrl, new Point(145, 80)));
			InfoPath2010BackstagePrintCtrl.ClickRect.IsHitTestVisible = false;
			Views.Add(new TransitionViewMetaData(false, true, false, InfoPath2010BackstagePublishCtrl, new Point(425, 80)));
			InfoPath2010BackstagePublishCtrl.ClickRect.IsHitTestVisible = false;
			Views.Add(new TransitionViewMetaData(false, true, false, InfoPath2010BackstageHelpCtrl, new Point(120, 60)));
			InfoPath2010BackstageHelpCtrl.ClickRect.IsHitTestVisible = false;
			Views.Add(new TransitionViewMetaData(false, true, false, InfoPath2010BackstageOptionsCtrl, new Point(130, 60)));
			InfoPath2010BackstageOptionsCtrl.ClickRect.IsHitTestVisible = false;

			foreach(TransitionViewMetaData metaData in Views)
			{				
				// A control that implements both interfaces gets both handlers subscribed.
				if (metaData.GetControl() is ITransitionViewInteractive)
				{
					ITransitionViewInteractive view = metaData.GetControl() as ITransitionViewInteractive;
					view.Click += new ClickEventHandler(ViewInteractiveItem_Click);
				}			
				if (metaData.GetControl() is ITransitionViewPassive)
				{
					ITransitionViewPassive view = metaData.GetControl() as ITransitionViewPassive;
					view.Click += new ClickEventHandler(ViewPassiveItem_Click);
				}
			}			

			ComboView.ItemsSource = Views;
			foreach(TransitionViewMetaData metaData in Views)
			{
				ITransitionView view = metaData.GetControl() as ITransitionView;
				view.Localize("");
			}
		}

		/// <summary>
		/// Stays null until an interactive view is clicked; the test button checks for this before
		/// running.
		/// </summary>
		TransitionSequence curSequence = null;
		/// <summary>
		/// Repeats the localization pass from the end of InitializeViews, reapplying text to every
		/// registered view.
		/// </summary>
		void ButtonLoad_Click(object sender, RoutedEventArgs e)
		{
			foreach (TransitionViewMetaData metaData in Views)
			{
				ITransitionView view = metaData.GetControl() as ITransitionView;
				view.Localize("");				
			}
		}

		void ComboView_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			// The selected entry's ToString() is used as the element name passed to GetElement.
			FrameworkElement ctrl = this.GetElement((ComboView.SelectedItem as TransitionViewMetaData).ToString());
			this.ActivateElement(ctrl);
		}

		bool movingItemProp = false;
		/// <summary>
		/// Pointer offset inside ItemProps at the moment the drag began.
		/// </summary>
		Point p = new Point();
		void TransitionPresenter_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			movingItemProp = false;
		}

		void TransitionPresenter_MouseMove(object sender, MouseEventArgs e)
		{
			if (movingItemProp)
			{
				// Subtracting the grab offset keeps the grabbed point under the pointer: grabbing
				// at (20, 5) and moving to (300, 200) puts the panel's left at 280 and top at 195.
				Canvas.SetLeft(ItemProps, e.GetPosition(this).X - p.X);
				Canvas.SetTop(ItemProps, e.GetPosition(this).Y - p.Y);
			}
		}

		void ItemProps_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			movingItemProp = true;
			p = e.GetPosition(ItemProps);
		}

		void ButtonCopy_Click(object sender, RoutedEventArgs e)
		{
			// Serializes the whole Sequences collection, not just curSequence, and passes the text
			// to SaveXML.
			SaveXML(Utility.SerializeToString(Sequences));
		}

		private void ViewPassiveItem_Click(string senderName, String pathText)
		{
			// A passive click only fills the item name box and leaves curSequence unchanged.
			ItemProps.TextBoxItemName.Text = senderName;			
		}
		
		private void ViewInteractiveItem_Click(string senderName, String pathText)
        {
			// Setting DataContext exposes this sequence to the panel's data bindings.
			curSequence = GetSequence(senderName);
			ItemProps.Visibility = Visibility.Visible;
			ItemProps.DataContext = curSequence;
		}

		private void ButtonSequenceAddBC_Click(object sender, RoutedEventArgs e)
		{
			// Copies the breadcrumb text box into the current sequence's MenuItemText.
			curSequence.MenuItemText = ItemProps.ItemBreadCrumbText.Text;
		}

		private void ButtonSequenceTest_Click(object sender, RoutedEventArgs e)
		{
			if (curSequence != null)
				RunSequence(curSequence);
		}
		
		private void ButtonSequenceStop_Click(object sender, RoutedEventArgs e)
		{
			// Animations are cleared first, then the sequence is cleaned up and the default view
			// is restored.
			ClearAnimations();
			SequenceCleanup();
			LoadDefaultView();
		}
	}
}
