using System.Windows;

namespace TransitionCommon
{
    /// <summary>
    /// A view registered with the presenter. IsDefault: the view shown at start and after Stop.
    /// IsBackstage: the first backstage view registered is the backstage frame, kept under the
    /// other backstage views.
    /// </summary>
    public class TransitionViewMetaData
    {
        readonly FrameworkElement control;

        public TransitionViewMetaData(bool isDefault, bool isBackstage, bool isDialog, FrameworkElement control, Point position)
        {
            IsDefault = isDefault;
            IsBackstage = isBackstage;
            IsDialog = isDialog;
            Position = position;
            this.control = control;
        }

        public bool IsDefault { get; private set; }

        public bool IsBackstage { get; private set; }

        public bool IsDialog { get; private set; }

        public Point Position { get; private set; }

        public FrameworkElement GetControl()
        {
            return control;
        }

        /// <summary>
        /// The control's Name, which the combo box shows and GetElement takes back.
        /// </summary>
        public override string ToString()
        {
            return control.Name;
        }
    }
}
