using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Xml.Serialization;
using Infusion.Silverlight.Controls.Ribbon;

namespace TransitionCommon
{
    /// <summary>
    /// The screen: it registers the views (InitializeViews, once it is loaded), shows one at a
    /// time and plays sequences over them. Its content is a Canvas, on which the highlight is drawn.
    /// </summary>
    public abstract class TransitionPresenterBase : UserControl
    {
        readonly Rectangle highlight = new Rectangle();
        readonly Storyboard highlightIn = new Storyboard();
        TransitionSequence runningSequence;
        int nextStep;

        protected TransitionPresenterBase()
        {
            Views = new List<TransitionViewMetaData>();
            Sequences = new List<TransitionSequence>();

            highlight.Stroke = new SolidColorBrush(Colors.Red);
            highlight.StrokeThickness = 3;
            highlight.IsHitTestVisible = false;
            highlight.Visibility = Visibility.Collapsed;
            DoubleAnimation fadeIn = new DoubleAnimation();
            fadeIn.From = 0;
            fadeIn.To = 1;
            fadeIn.Duration = new Duration(TimeSpan.FromSeconds(1));
            Storyboard.SetTarget(fadeIn, highlight);
            Storyboard.SetTargetProperty(fadeIn, new PropertyPath("Opacity"));
            highlightIn.Children.Add(fadeIn);
            highlightIn.Completed += new EventHandler(HighlightIn_Completed);

            Loaded += new RoutedEventHandler(TransitionPresenterBase_Loaded);
        }

        public List<TransitionViewMetaData> Views { get; private set; }

        public List<TransitionSequence> Sequences { get; private set; }

        public abstract void InitializeViews();

        void TransitionPresenterBase_Loaded(object sender, RoutedEventArgs e)
        {
            ((Panel)Content).Children.Add(highlight);
            InitializeViews();
            LoadDefaultView();
        }

        /// <summary>
        /// Reads a sequence set in the format Utility.SerializeToString writes for Sequences.
        /// </summary>
        public void LoadXML(Stream stream)
        {
            Sequences = (List<TransitionSequence>)new XmlSerializer(typeof(List<TransitionSequence>)).Deserialize(stream);
        }

        /// <summary>
        /// The sequence of that name; a name with none gets a new, empty one in Sequences.
        /// </summary>
        public TransitionSequence GetSequence(string name)
        {
            foreach (TransitionSequence sequence in Sequences)
            {
                if (sequence.Name == name)
                    return sequence;
            }
            TransitionSequence added = new TransitionSequence();
            added.Name = name;
            Sequences.Add(added);
            return added;
        }

        public FrameworkElement GetElement(string name)
        {
            return FindName(name) as FrameworkElement;
        }

        /// <summary>
        /// Shows the view at its point and hides the others that are showing; a backstage view keeps
        /// the backstage frame shown under it.
        /// </summary>
        public void ActivateElement(FrameworkElement element)
        {
            TransitionViewMetaData shown = Views.First(view => view.GetControl() == element);
            TransitionViewMetaData frame = Views.FirstOrDefault(view => view.IsBackstage);
            foreach (TransitionViewMetaData view in Views)
            {
                FrameworkElement control = view.GetControl();
                if (view == shown || (shown.IsBackstage && view == frame))
                {
                    Canvas.SetLeft(control, view.Position.X);
                    Canvas.SetTop(control, view.Position.Y);
                    control.Visibility = Visibility.Visible;
                    control.Opacity = 1;
                }
                else if (control.Visibility == Visibility.Visible)
                {
                    Office2010ControlBase view2010 = control as Office2010ControlBase;
                    if (view2010 != null)
                        view2010.AnimateOut();
                    else
                        control.Visibility = Visibility.Collapsed;
                }
            }
        }

        public void RunSequence(TransitionSequence sequence)
        {
            ClearAnimations();
            runningSequence = sequence;
            nextStep = 0;
            RunNextStep();
        }

        /// <summary>
        /// Shows the step's view (and its tab, when the item is a ribbon tab) and fades the
        /// highlight in over the item; the end of the fade starts the next step.
        /// </summary>
        void RunNextStep()
        {
            if (nextStep == runningSequence.Steps.Count)
                return;
            TransitionStep step = runningSequence.Steps[nextStep++];
            FrameworkElement view = GetElement(step.View);
            ActivateElement(view);
            Office2010ControlBase view2010 = view as Office2010ControlBase;
            FrameworkElement item = (view2010 != null ? view2010.FindItem(step.Item) : view.FindName(step.Item)) as FrameworkElement;
            RibbonTab tab = item as RibbonTab;
            if (tab != null)
                ((Ribbon)tab.Parent).SelectedTab = tab;

            UpdateLayout();
            Point position = item.TransformToVisual((UIElement)Content).Transform(new Point());
            Canvas.SetLeft(highlight, position.X);
            Canvas.SetTop(highlight, position.Y);
            highlight.Width = item.ActualWidth;
            highlight.Height = item.ActualHeight;
            highlight.Visibility = Visibility.Visible;
            highlightIn.Begin();
        }

        void HighlightIn_Completed(object sender, EventArgs e)
        {
            RunNextStep();
        }

        public void ClearAnimations()
        {
            highlightIn.Stop();
        }

        public void SequenceCleanup()
        {
            highlight.Visibility = Visibility.Collapsed;
        }

        public void LoadDefaultView()
        {
            ActivateElement(Views.First(view => view.IsDefault).GetControl());
        }

        /// <summary>
        /// Puts the XML on the clipboard; Silverlight allows it only in a user's click.
        /// </summary>
        public void SaveXML(string xml)
        {
            Clipboard.SetText(xml);
        }
    }
}
