// Stands in for the Windows Phone platform (Silverlight for Windows Phone): System.Windows and System.ComponentModel.DesignerProperties.
using System.Collections;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using WindowsPhone;

namespace System.Windows
{
    public class DependencyObject
    {
        public Dispatcher Dispatcher
        {
            get { return Dispatcher.Main; }
        }
    }

    public class UIElement : DependencyObject
    {
        private bool isHitTestVisible = true;

        public Visibility Visibility { get; set; }

        public bool IsHitTestVisible
        {
            get { return this.isHitTestVisible; }
            set { this.isHitTestVisible = value; }
        }

        internal double CanvasLeft { get; set; }

        internal double CanvasTop { get; set; }

        public event EventHandler<GestureEventArgs> Tap;

        internal void RaiseTap(GestureEventArgs e)
        {
            if (this.Tap != null)
            {
                this.Tap(this, e);
            }
        }

        public void UpdateLayout()
        {
            // no layout in the stand-in: sizes are fixed (see FrameworkElement.ActualWidth)
        }
    }

    public class FrameworkElement : UIElement
    {
        private double width = double.NaN;
        private double height = double.NaN;
        private ResourceDictionary resources;

        /// <summary>The name scope of the view this element was loaded from (shared by all its elements).</summary>
        internal Dictionary<string, object> NameScope { get; set; }

        public string Name { get; set; }

        public DependencyObject Parent { get; internal set; }

        public Thickness Margin { get; set; }

        public double Width
        {
            get { return this.width; }
            set { this.width = value; }
        }

        public double Height
        {
            get { return this.height; }
            set { this.height = value; }
        }

        /// <summary>No layout: the width set, else the page width of 480.</summary>
        public double ActualWidth
        {
            get { return double.IsNaN(this.width) ? 480 : this.width; }
        }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        public object DataContext { get; set; }

        public Style Style { get; set; }

        public ResourceDictionary Resources
        {
            get { return this.resources ?? (this.resources = new ResourceDictionary()); }
        }

        internal ResourceDictionary ResourcesIfAny
        {
            get { return this.resources; }
        }

        public object FindName(string name)
        {
            for (DependencyObject e = this; e != null; e = (e as FrameworkElement)?.Parent)
            {
                Dictionary<string, object> scope = (e as FrameworkElement)?.NameScope;
                if (scope != null)
                {
                    object found;
                    return scope.TryGetValue(name, out found) ? found : null;
                }
            }
            return null;
        }
    }

    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public enum HorizontalAlignment
    {
        Left,
        Right
    }

    public struct Thickness
    {
        public Thickness(double uniformLength)
            : this(uniformLength, uniformLength, uniformLength, uniformLength)
        {
        }

        public Thickness(double left, double top, double right, double bottom)
        {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }

        public double Left { get; set; }

        public double Top { get; set; }

        public double Right { get; set; }

        public double Bottom { get; set; }
    }

    public struct Point
    {
        public Point(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }

    public struct FontWeight
    {
        internal FontWeight(int weight)
        {
            this.Weight = weight;
        }

        internal int Weight { get; }
    }

    public static class FontWeights
    {
        public static FontWeight Normal { get { return new FontWeight(400); } }

        public static FontWeight Bold { get { return new FontWeight(700); } }
    }

    public sealed class Style
    {
        public Style()
        {
        }

        public Style(Type targetType)
        {
            this.TargetType = targetType;
        }

        public Type TargetType { get; set; }
    }

    public sealed class ResourceDictionary
    {
        private readonly Dictionary<object, object> entries = new Dictionary<object, object>();

        /// <summary>The value of the key, null when there is none.</summary>
        public object this[object key]
        {
            get
            {
                object value;
                return this.entries.TryGetValue(key, out value) ? value : null;
            }
            set
            {
                this.entries[key] = value;
            }
        }

        public void Add(object key, object value)
        {
            this.entries.Add(key, value);
        }

        public bool Contains(object key)
        {
            return this.entries.ContainsKey(key);
        }
    }

    public class RoutedEventArgs : EventArgs
    {
    }

    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public ApplicationUnhandledExceptionEventArgs(Exception ex, bool handled)
        {
            this.ExceptionObject = ex;
            this.Handled = handled;
        }

        public Exception ExceptionObject { get; set; }

        public bool Handled { get; set; }
    }

    public enum MessageBoxButton
    {
        OK,
        OKCancel
    }

    public enum MessageBoxResult
    {
        OK = 1,
        Cancel = 2
    }

    /// <summary>Records what was shown (Device.MessageBoxes) and answers from Device.MessageBoxAnswers (OK when none is queued).</summary>
    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, string.Empty, MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            MessageBoxResult result = Device.MessageBoxAnswers.Count > 0 ? Device.MessageBoxAnswers.Dequeue() : MessageBoxResult.OK;
            if (button == MessageBoxButton.OK && result != MessageBoxResult.Cancel)
            {
                result = MessageBoxResult.OK;
            }
            Device.MessageBoxes.Add(new ShownMessageBox(messageBoxText, caption, button));
            Device.Write("MessageBox" + (string.IsNullOrEmpty(caption) ? string.Empty : " [" + caption + "]") + ": " + messageBoxText + " -> " + result);
            return result;
        }
    }

    public class Application
    {
        private static Application current;
        private readonly ResourceDictionary resources = new ResourceDictionary();
        private readonly SilverlightHost host = new SilverlightHost();
        private readonly List<object> lifetimeObjects = new List<object>();

        /// <summary>The thread that constructs the Application becomes the UI thread: it gets the dispatcher.</summary>
        public Application()
        {
            current = this;
            Dispatcher.Install();
            Theme.AddTo(this.resources);
        }

        public static Application Current
        {
            get { return current; }
        }

        public ResourceDictionary Resources
        {
            get { return this.resources; }
        }

        public UIElement RootVisual { get; set; }

        public SilverlightHost Host
        {
            get { return this.host; }
        }

        public IList ApplicationLifetimeObjects
        {
            get { return this.lifetimeObjects; }
        }

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            XamlLoader.Load(component, resourceLocator);
        }

        internal static void Forget()
        {
            current = null;
        }

        /// <summary>As Silverlight: offers an exception the app threw on the UI thread to Application.UnhandledException; throws it on when no handler set Handled.</summary>
        internal static void RaiseUnhandledException(Exception ex)
        {
            Exception thrown = ex is Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
            Application app = current;
            ApplicationUnhandledExceptionEventArgs e = new ApplicationUnhandledExceptionEventArgs(thrown, false);
            if (app != null && app.UnhandledException != null)
            {
                app.UnhandledException(app, e);
            }
            if (!e.Handled)
            {
                ExceptionDispatchInfo.Capture(thrown).Throw();
            }
        }
    }

    /// <summary>The resources the phone gives every app (the dark theme: black background, white text).</summary>
    internal static class Theme
    {
        internal static void AddTo(ResourceDictionary r)
        {
            r.Add("PhoneForegroundColor", Color.FromArgb(255, 255, 255, 255));
            r.Add("PhoneBackgroundColor", Color.FromArgb(255, 0, 0, 0));
            r.Add("PhoneAccentColor", Color.FromArgb(255, 27, 161, 226));
            r.Add("PhoneForegroundBrush", new SolidColorBrush(Color.FromArgb(255, 255, 255, 255)));
            r.Add("PhoneBackgroundBrush", new SolidColorBrush(Color.FromArgb(255, 0, 0, 0)));
            r.Add("PhoneAccentBrush", new SolidColorBrush(Color.FromArgb(255, 27, 161, 226)));
            r.Add("PhoneSubtleBrush", new SolidColorBrush(Color.FromArgb(153, 255, 255, 255)));
            r.Add("PhoneContrastBackgroundBrush", new SolidColorBrush(Color.FromArgb(255, 255, 255, 255)));
            r.Add("PhoneContrastForegroundBrush", new SolidColorBrush(Color.FromArgb(255, 0, 0, 0)));
            r.Add("PhoneDisabledBrush", new SolidColorBrush(Color.FromArgb(102, 255, 255, 255)));
            r.Add("PhoneChromeBrush", new SolidColorBrush(Color.FromArgb(255, 31, 31, 31)));
            r.Add("PhoneBorderBrush", new SolidColorBrush(Color.FromArgb(191, 255, 255, 255)));
            r.Add("PhoneInactiveBrush", new SolidColorBrush(Color.FromArgb(51, 255, 255, 255)));
            r.Add("PhoneTextBoxBrush", new SolidColorBrush(Color.FromArgb(191, 255, 255, 255)));
            r.Add("PhoneTextBoxForegroundBrush", new SolidColorBrush(Color.FromArgb(255, 0, 0, 0)));
            r.Add("PhoneFontFamilyNormal", new FontFamily("Segoe WP"));
            r.Add("PhoneFontFamilyLight", new FontFamily("Segoe WP Light"));
            r.Add("PhoneFontFamilySemiLight", new FontFamily("Segoe WP SemiLight"));
            r.Add("PhoneFontFamilySemiBold", new FontFamily("Segoe WP Semibold"));
            r.Add("PhoneFontSizeSmall", 18.667);
            r.Add("PhoneFontSizeNormal", 20.0);
            r.Add("PhoneFontSizeMedium", 22.667);
            r.Add("PhoneFontSizeMediumLarge", 25.333);
            r.Add("PhoneFontSizeLarge", 32.0);
            r.Add("PhoneFontSizeExtraLarge", 42.667);
            r.Add("PhoneFontSizeExtraExtraLarge", 72.0);
            r.Add("PhoneFontSizeHuge", 186.667);
            r.Add("PhoneHorizontalMargin", new Thickness(12, 0, 12, 0));
            r.Add("PhoneMargin", new Thickness(12));
            foreach (string style in new[] { "Normal", "Subtle", "Title1", "Title2", "Title3", "Large", "ExtraLarge", "GroupHeader", "Small", "Contrast", "Accent" })
            {
                r.Add("PhoneText" + style + "Style", new Style(typeof(TextBlock)));
            }
        }
    }
}

namespace System.Windows.Interop
{
    public sealed class SilverlightHost
    {
        private readonly Settings settings = new Settings();

        public Settings Settings
        {
            get { return this.settings; }
        }
    }

    public sealed class Settings
    {
        public bool EnableFrameRateCounter { get; set; }
    }
}

namespace System.ComponentModel
{
    public static class DesignerProperties
    {
        /// <summary>The app runs on the (stand-in) phone, never in a designer.</summary>
        public static bool IsInDesignTool
        {
            get { return false; }
        }
    }
}
