// Stands in for the Windows Phone platform: the device itself - what it showed, the answers a person gives, and the hooks the host and tests use to press, tap and run it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Marketplace;
using Microsoft.Phone.Notification;
using Microsoft.Phone.Scheduler;
using Microsoft.Phone.Shell;

namespace WindowsPhone
{
    public sealed class ShownMessageBox
    {
        internal ShownMessageBox(string text, string caption, MessageBoxButton button)
        {
            this.Text = text;
            this.Caption = caption;
            this.Button = button;
        }

        public string Text { get; private set; }

        public string Caption { get; private set; }

        public MessageBoxButton Button { get; private set; }
    }

    public sealed class ShownNotificationBox
    {
        internal ShownNotificationBox(string title, string[] commands, int chosen)
        {
            this.Title = title;
            this.Commands = commands;
            this.Chosen = chosen;
        }

        public string Title { get; private set; }

        public string[] Commands { get; private set; }

        /// <summary>Index of the command tapped, -1 when dismissed with the back key.</summary>
        public int Chosen { get; private set; }
    }

    public sealed class ComposedEmail
    {
        internal ComposedEmail(string to, string subject, string body)
        {
            this.To = to;
            this.Subject = subject;
            this.Body = body;
        }

        public string To { get; private set; }

        public string Subject { get; private set; }

        public string Body { get; private set; }
    }

    /// <summary>The phone the app runs on, for the host and the tests. Call everything on the UI thread.</summary>
    public static class Device
    {
        private static string storageFolder;

        public static readonly List<string> Log = new List<string>();
        public static readonly List<ShownMessageBox> MessageBoxes = new List<ShownMessageBox>();
        public static readonly Queue<MessageBoxResult> MessageBoxAnswers = new Queue<MessageBoxResult>();
        public static readonly List<ShownNotificationBox> NotificationBoxes = new List<ShownNotificationBox>();
        public static readonly Queue<int> NotificationBoxAnswers = new Queue<int>();
        public static readonly List<ComposedEmail> Emails = new List<ComposedEmail>();
        public static readonly List<StandardTileData> TileUpdates = new List<StandardTileData>();
        public static readonly List<string> StoreTasks = new List<string>();
        public static readonly Dictionary<string, HttpNotificationChannel> Channels = new Dictionary<string, HttpNotificationChannel>();
        public static readonly Dictionary<string, ScheduledAction> ScheduledActions = new Dictionary<string, ScheduledAction>();
        public static readonly List<string> Navigations = new List<string>();

        /// <summary>Folder of the settings file (the phone saves them when the app is deactivated or closed); default "PhoneStorage" in the current directory. Setting it drops the settings in memory.</summary>
        public static string StorageFolder
        {
            get
            {
                return storageFolder ?? Path.GetFullPath("PhoneStorage");
            }
            set
            {
                storageFolder = value;
                IsolatedStorageSettings.Forget();
            }
        }

        public static Dispatcher Dispatcher
        {
            get { return Dispatcher.Main; }
        }

        public static PhoneApplicationFrame RootFrame
        {
            get { return Application.Current == null ? null : Application.Current.RootVisual as PhoneApplicationFrame; }
        }

        public static List<string> TakeLog()
        {
            List<string> lines = new List<string>(Log);
            Log.Clear();
            return lines;
        }

        public static bool RunUntilIdle(TimeSpan timeout)
        {
            return Dispatcher.Main.RunUntilIdle(timeout);
        }

        public static void Launch()
        {
            Device.Write("Launching");
            PhoneApplicationService.Current.RaiseLaunching();
        }

        public static void Close()
        {
            Device.Write("Closing");
            PhoneApplicationService.Current.RaiseClosing();
            IsolatedStorageSettings.ApplicationSettings.Save();
        }

        public static bool Click(Button button)
        {
            if (!button.IsEnabled)
            {
                return false;
            }
            Raise(button.RaiseClick);
            return true;
        }

        public static bool Click(ApplicationBarMenuItem item)
        {
            if (!item.IsEnabled)
            {
                return false;
            }
            Raise(item.RaiseClick);
            return true;
        }

        /// <summary>A tap at (x, 10); bubbles up the parents until a handler sets Handled.</summary>
        public static bool Tap(UIElement element, double x)
        {
            GestureEventArgs e = new GestureEventArgs(new Point(x, 10));
            Raise(() =>
            {
                for (UIElement current = element; current != null && !e.Handled; current = (current as FrameworkElement)?.Parent as UIElement)
                {
                    current.RaiseTap(e);
                }
            });
            return true;
        }

        public static bool Toggle(ToggleSwitch toggle)
        {
            if (!toggle.IsEnabled)
            {
                return false;
            }
            Raise(() => toggle.IsChecked = toggle.IsChecked != true);
            return true;
        }

        public static void Select(ListBox list, int index)
        {
            Raise(() => list.SelectedIndex = index);
        }

        public static void Select(Pivot pivot, int index)
        {
            Raise(() => pivot.SelectedIndex = index);
        }

        /// <summary>The hardware back key; false when the app has ended (Closing was raised).</summary>
        public static bool BackKey()
        {
            PhoneApplicationFrame frame = RootFrame;
            PhoneApplicationPage page = frame == null ? null : frame.Content as PhoneApplicationPage;
            CancelEventArgs e = new CancelEventArgs();
            if (page != null)
            {
                Raise(() => page.RaiseBackKeyPress(e));
            }
            if (e.Cancel)
            {
                return true;
            }
            if (frame != null && frame.CanGoBack)
            {
                Raise(frame.GoBack);
                return true;
            }
            Close();
            return false;
        }

        /// <summary>For tests: what the store answers to LicenseInformation.IsTrial().</summary>
        public static void SetTrial(bool isTrial)
        {
            LicenseInformation.Trial = isTrial;
        }

        /// <summary>For tests: forget settings in memory, everything shown and queued, the app and its dispatcher.</summary>
        public static void Reset()
        {
            IsolatedStorageSettings.Forget();
            Log.Clear();
            MessageBoxes.Clear();
            MessageBoxAnswers.Clear();
            NotificationBoxes.Clear();
            NotificationBoxAnswers.Clear();
            Emails.Clear();
            TileUpdates.Clear();
            StoreTasks.Clear();
            Channels.Clear();
            ScheduledActions.Clear();
            Navigations.Clear();
            LicenseInformation.Trial = true;
            Application.Forget();
            PhoneApplicationService.Forget();
            Dispatcher.Forget();
        }

        /// <summary>Raises an event as the phone does: what the app throws goes to Application.UnhandledException, and on when no handler set Handled.</summary>
        private static void Raise(Action raise)
        {
            try
            {
                raise();
            }
            catch (Exception ex)
            {
                Application.RaiseUnhandledException(ex);
            }
        }

        internal static void Write(string line)
        {
            Log.Add(line);
        }
    }
}
