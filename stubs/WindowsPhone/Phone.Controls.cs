// Stands in for the Windows Phone platform: Microsoft.Phone.Controls (page, frame, Pivot) and the toolkit's ToggleSwitch.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Shell;
using WindowsPhone;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage : ContentControl
    {
        public PhoneApplicationPage()
        {
            // the frame that is creating this page lends its navigation service already to the constructor
            this.NavigationService = PhoneApplicationFrame.Creating != null ? PhoneApplicationFrame.Creating.Service : null;
        }

        public ApplicationBar ApplicationBar { get; set; }

        public NavigationService NavigationService { get; internal set; }

        public NavigationContext NavigationContext { get; internal set; }

        public PageOrientation Orientation { get; set; }

        public SupportedPageOrientation SupportedOrientations { get; set; }

        protected virtual void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        protected virtual void OnNavigatedFrom(NavigationEventArgs e)
        {
        }

        protected virtual void OnBackKeyPress(CancelEventArgs e)
        {
        }

        protected virtual void OnOrientationChanged(OrientationChangedEventArgs e)
        {
        }

        internal void RaiseNavigatedTo(NavigationEventArgs e)
        {
            this.OnNavigatedTo(e);
        }

        internal void RaiseNavigatedFrom(NavigationEventArgs e)
        {
            this.OnNavigatedFrom(e);
        }

        internal void RaiseBackKeyPress(CancelEventArgs e)
        {
            this.OnBackKeyPress(e);
        }
    }

    /// <summary>Navigates by uri to the page class of the view at that path, queued on the dispatcher as on the phone.</summary>
    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<KeyValuePair<Uri, PhoneApplicationPage>> backStack = new Stack<KeyValuePair<Uri, PhoneApplicationPage>>();
        private readonly NavigationService service;

        public PhoneApplicationFrame()
        {
            this.service = new NavigationService(this);
        }

        [ThreadStatic]
        internal static PhoneApplicationFrame Creating;

        internal NavigationService Service
        {
            get { return this.service; }
        }

        public Uri Source { get; private set; }

        public bool CanGoBack
        {
            get { return this.backStack.Count > 0; }
        }

        public event NavigatedEventHandler Navigated;

        public event NavigationFailedEventHandler NavigationFailed;

        public bool Navigate(Uri source)
        {
            this.Dispatcher.BeginInvoke(delegate { this.NavigateNow(source); });
            return true;
        }

        public void GoBack()
        {
            if (!this.CanGoBack)
            {
                throw new InvalidOperationException("Cannot go back when CanGoBack is false.");
            }
            this.Dispatcher.BeginInvoke(delegate
            {
                if (this.backStack.Count > 0)
                {
                    KeyValuePair<Uri, PhoneApplicationPage> entry = this.backStack.Pop();
                    this.Complete(entry.Key, entry.Value, NavigationMode.Back);
                }
            });
        }

        private void NavigateNow(Uri source)
        {
            string uri = source.OriginalString;
            int q = uri.IndexOf('?');
            Type pageType = XamlLoader.FindViewClass(q < 0 ? uri : uri.Substring(0, q));
            if (pageType == null)
            {
                NavigationFailedEventArgs failed = new NavigationFailedEventArgs(new InvalidOperationException("No XAML was found at the location '" + uri + "'."));
                Device.Write("Navigation failed: " + uri);
                if (this.NavigationFailed != null)
                {
                    this.NavigationFailed(this, failed);
                }
                if (!failed.Handled)
                {
                    throw failed.Exception;
                }
                return;
            }
            PhoneApplicationPage page;
            Creating = this;
            try
            {
                page = (PhoneApplicationPage)Activator.CreateInstance(pageType, true);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            finally
            {
                Creating = null;
            }
            page.NavigationContext = new NavigationContext(ParseQuery(q < 0 ? string.Empty : uri.Substring(q + 1)));
            PhoneApplicationPage old = this.Content as PhoneApplicationPage;
            if (old != null)
            {
                this.backStack.Push(new KeyValuePair<Uri, PhoneApplicationPage>(this.Source, old));
            }
            this.Complete(source, page, NavigationMode.New);
        }

        private void Complete(Uri uri, PhoneApplicationPage page, NavigationMode mode)
        {
            page.NavigationService = this.service;
            NavigationEventArgs e = new NavigationEventArgs(uri, mode);
            PhoneApplicationPage old = this.Content as PhoneApplicationPage;
            if (old != null)
            {
                old.RaiseNavigatedFrom(e);
            }
            this.Content = page;
            this.Source = uri;
            Device.Navigations.Add(mode + " " + uri.OriginalString);
            Device.Write("Navigated (" + mode + ") to " + uri.OriginalString);
            if (this.Navigated != null)
            {
                this.Navigated(this, e);
            }
            page.RaiseNavigatedTo(e);
        }

        private static IDictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                values[Uri.UnescapeDataString(key)] = eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return values;
        }
    }

    public class Pivot : ItemsControl
    {
        public object Title { get; set; }

        public int SelectedIndex
        {
            get { return this.CurrentIndex; }
            set { this.Select(value); }
        }

        public event SelectionChangedEventHandler SelectionChanged;

        internal override bool DefaultsToFirst
        {
            get { return true; }
        }

        internal override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (this.SelectionChanged != null)
            {
                this.SelectionChanged(this, e);
            }
        }
    }

    public class PivotItem : ContentControl
    {
        public object Header { get; set; }
    }

    /// <summary>The Silverlight for Windows Phone Toolkit's ToggleSwitch: Checked/Unchecked whenever IsChecked flips.</summary>
    public class ToggleSwitch : ContentControl
    {
        private bool? isChecked = false;

        public object Header { get; set; }

        public bool? IsChecked
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                if (value == this.isChecked)
                {
                    return;
                }
                this.isChecked = value;
                EventHandler<RoutedEventArgs> handler = value == true ? this.Checked : value == false ? this.Unchecked : null;
                if (handler != null)
                {
                    handler(this, new RoutedEventArgs());
                }
            }
        }

        public event EventHandler<RoutedEventArgs> Checked;

        public event EventHandler<RoutedEventArgs> Unchecked;
    }

    public enum PageOrientation
    {
        Portrait = 1,
        Landscape = 2,
        PortraitUp = 5,
        PortraitDown = 9,
        LandscapeLeft = 18,
        LandscapeRight = 34
    }

    public enum SupportedPageOrientation
    {
        Portrait = 1,
        PortraitOrLandscape = 3
    }

    public class OrientationChangedEventArgs : EventArgs
    {
        public PageOrientation Orientation { get; private set; }
    }
}
