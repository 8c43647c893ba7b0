/*
 * Sets up the application root: global exception handling, one navigation frame, and debugger-only
 * display settings. The constructor registers the exception handler, loads the XAML, then builds
 * the frame. The frame becomes the root visual only after its first successful navigation, through
 * a handler that removes itself. Launching and activation forward to OnAppStarted, deactivation
 * and closing to OnAppStopped, and both of these are empty.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;

namespace TheStockGame
{
    public sealed class App : Application
    {
        private bool phoneApplicationInitialized;
        private bool contentLoaded;
        private PhoneApplicationFrame rootFrame;

        public App()
        {
            this.UnhandledException += new EventHandler<ApplicationUnhandledExceptionEventArgs>(this.Application_UnhandledException);
            this.InitializeComponent();
            this.InitializePhoneApplication();
            // Without a debugger the constructor ends here, so the frame-rate counter and disabled
            // idle detection apply only while debugging.
            if (!Debugger.IsAttached)
                return;
            Application.Current.Host.Settings.EnableFrameRateCounter = true;
            PhoneApplicationService.Current.UserIdleDetectionMode = IdleDetectionMode.Disabled;
        }

        public PhoneApplicationFrame GetRootFrame()
        {
            return this.rootFrame;
        }

        private void SetRootFrame(PhoneApplicationFrame frame)
        {
            this.rootFrame = frame;
        }

        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
            this.OnAppStarted();
        }

        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
            this.OnAppStarted();
        }

        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
            this.OnAppStopped();
        }

        private void Application_Closing(object sender, ClosingEventArgs e)
        {
            this.OnAppStopped();
        }

        /// <summary>
        /// A failed navigation only breaks into an attached debugger and otherwise passes without
        /// action.
        /// </summary>
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (!Debugger.IsAttached)
                return;
            Debugger.Break();
        }

        private void OnAppStarted()
        {
        }

        private void OnAppStopped()
        {
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // LoginRequiredException is passed over with no error report and no debugger break,
            // while any other exception is reported first.
            if (e.ExceptionObject is LoginRequiredException)
                return;
            AppUtilities.ShowErrorReport(e.ExceptionObject);
            if (!Debugger.IsAttached)
                return;
            Debugger.Break();
        }

        private void InitializePhoneApplication()
        {
            // The guard lets a repeated call neither replace the frame nor attach its handlers
            // twice.
            if (this.phoneApplicationInitialized)
                return;
            this.SetRootFrame(new PhoneApplicationFrame());
            this.GetRootFrame().Navigated += new NavigatedEventHandler(this.CompleteInitializePhoneApplication);
            this.GetRootFrame().NavigationFailed += new NavigationFailedEventHandler(this.RootFrame_NavigationFailed);
            this.phoneApplicationInitialized = true;
        }

        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // Waiting for the first Navigated event keeps an empty frame off screen before the
            // first page has loaded.
            if (this.RootVisual != this.GetRootFrame())
                this.RootVisual = this.GetRootFrame();
            // Removing the handler here makes it run only once, and the new delegate matches the
            // one added because delegates compare by target and method.
            this.GetRootFrame().Navigated -= new NavigatedEventHandler(this.CompleteInitializePhoneApplication);
        }

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (this.contentLoaded)
                return;
            this.contentLoaded = true;
            Application.LoadComponent(this, new Uri(StringTable.Get(909575751), UriKind.Relative));
        }
    }
}
