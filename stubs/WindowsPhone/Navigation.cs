// Stands in for the Windows Phone platform (Silverlight for Windows Phone): System.Windows.Navigation and System.Windows.Input.
using System.Collections.Generic;
using Microsoft.Phone.Controls;

namespace System.Windows.Navigation
{
    /// <summary>The navigation of a PhoneApplicationFrame, as a page sees it.</summary>
    public sealed class NavigationService
    {
        private readonly PhoneApplicationFrame frame;

        internal NavigationService(PhoneApplicationFrame frame)
        {
            this.frame = frame;
        }

        public bool CanGoBack
        {
            get { return this.frame.CanGoBack; }
        }

        public bool Navigate(Uri source)
        {
            return this.frame.Navigate(source);
        }

        public void GoBack()
        {
            this.frame.GoBack();
        }
    }

    public sealed class NavigationContext
    {
        internal NavigationContext(IDictionary<string, string> queryString)
        {
            this.QueryString = queryString;
        }

        public IDictionary<string, string> QueryString { get; private set; }
    }

    public enum NavigationMode
    {
        New,
        Back
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(Uri uri, NavigationMode mode)
        {
            this.Uri = uri;
            this.NavigationMode = mode;
        }

        public Uri Uri { get; private set; }

        public NavigationMode NavigationMode { get; private set; }
    }

    public delegate void NavigatedEventHandler(object sender, NavigationEventArgs e);

    public class NavigationFailedEventArgs : EventArgs
    {
        public NavigationFailedEventArgs(Exception exception)
        {
            this.Exception = exception;
        }

        public Exception Exception { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void NavigationFailedEventHandler(object sender, NavigationFailedEventArgs e);
}

namespace System.Windows.Input
{
    public class GestureEventArgs : RoutedEventArgs
    {
        private readonly Point position;

        /// <summary>A tap at the given point (the stand-in has no layout: the same point relative to any element).</summary>
        public GestureEventArgs(Point position)
        {
            this.position = position;
        }

        public bool Handled { get; set; }

        public Point GetPosition(UIElement relativeTo)
        {
            return this.position;
        }
    }
}
