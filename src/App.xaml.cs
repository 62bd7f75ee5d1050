using System;
using System.Windows;
using TransitionCommon;

namespace WordTransitionHelper
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The resource package is read before the presenter is made; the presenter registers and
        /// localizes its views once it is loaded.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            ConfigManager.Load(Application.GetResourceStream(new Uri("Resources.zip", UriKind.Relative)));
            this.RootVisual = new TestPresenter();
        }
    }
}
