// Stands in for the Windows Phone platform: Microsoft.Phone.Tasks, Marketplace, Notification and Scheduler; each records what the app asked of the phone (see WindowsPhone.Device).
using System;
using System.Windows.Threading;
using WindowsPhone;

namespace Microsoft.Phone.Tasks
{
    public sealed class EmailComposeTask
    {
        public string To { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        public void Show()
        {
            Device.Emails.Add(new ComposedEmail(this.To, this.Subject, this.Body));
            Device.Write("E-mail composed: to=" + this.To + ", subject=" + this.Subject + ", body=" + this.Body);
        }
    }

    public sealed class MarketplaceDetailTask
    {
        public void Show()
        {
            Device.StoreTasks.Add("MarketplaceDetailTask");
            Device.Write("Store: details page of the app (buy)");
        }
    }

    public sealed class MarketplaceReviewTask
    {
        public void Show()
        {
            Device.StoreTasks.Add("MarketplaceReviewTask");
            Device.Write("Store: review page of the app");
        }
    }
}

namespace Microsoft.Phone.Marketplace
{
    public sealed class LicenseInformation
    {
        internal static bool Trial = true;

        /// <summary>The store stand-in answers unpaid; only a test changes it (Device.SetTrial).</summary>
        public bool IsTrial()
        {
            return Trial;
        }
    }
}

namespace Microsoft.Phone.Notification
{
    public sealed class NotificationChannelUriEventArgs : EventArgs
    {
        internal NotificationChannelUriEventArgs(Uri channelUri)
        {
            this.ChannelUri = channelUri;
        }

        public Uri ChannelUri { get; private set; }
    }

    public sealed class NotificationChannelErrorEventArgs : EventArgs
    {
    }

    /// <summary>A push channel; after Open, ChannelUriUpdated comes (queued) with a made-up local uri.</summary>
    public class HttpNotificationChannel : IDisposable
    {
        public HttpNotificationChannel(string channelName)
        {
            this.ChannelName = channelName;
        }

        public string ChannelName { get; private set; }

        public Uri ChannelUri { get; private set; }

        public event EventHandler<NotificationChannelUriEventArgs> ChannelUriUpdated;

#pragma warning disable 67 // the stand-in's push service never fails
        public event EventHandler<NotificationChannelErrorEventArgs> ErrorOccurred;
#pragma warning restore 67

        public static HttpNotificationChannel Find(string channelName)
        {
            HttpNotificationChannel channel;
            return Device.Channels.TryGetValue(channelName, out channel) ? channel : null;
        }

        public void Open()
        {
            if (Device.Channels.ContainsKey(this.ChannelName))
            {
                throw new InvalidOperationException("The channel is already open.");
            }
            Device.Channels.Add(this.ChannelName, this);
            Device.Write("Push channel opened: " + this.ChannelName);
            Dispatcher.Main.BeginInvoke(delegate
            {
                this.ChannelUri = new Uri("http://localhost:5081/push/" + Uri.EscapeDataString(this.ChannelName));
                Device.Write("Push channel uri: " + this.ChannelUri);
                if (this.ChannelUriUpdated != null)
                {
                    this.ChannelUriUpdated(this, new NotificationChannelUriEventArgs(this.ChannelUri));
                }
            });
        }

        public void BindToShellTile()
        {
            Device.Write("Push channel bound to the tile: " + this.ChannelName);
        }

        /// <summary>Releases this object; the channel stays registered with the phone (Find still returns it).</summary>
        public void Dispose()
        {
        }
    }
}

namespace Microsoft.Phone.Scheduler
{
    public abstract class ScheduledAction
    {
        protected ScheduledAction(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }

    public abstract class ScheduledTask : ScheduledAction
    {
        protected ScheduledTask(string name)
            : base(name)
        {
        }

        public string Description { get; set; }
    }

    public sealed class PeriodicTask : ScheduledTask
    {
        public PeriodicTask(string name)
            : base(name)
        {
        }
    }

    /// <summary>Keeps the app's background agents (Device.ScheduledActions); nothing runs them.</summary>
    public static class ScheduledActionService
    {
        public static void Add(ScheduledAction action)
        {
            if (Device.ScheduledActions.ContainsKey(action.Name))
            {
                throw new InvalidOperationException("BNS Error: The action is already scheduled: " + action.Name);
            }
            Device.ScheduledActions.Add(action.Name, action);
            Device.Write("Background agent added: " + action.Name);
        }

        public static ScheduledAction Find(string name)
        {
            ScheduledAction action;
            return Device.ScheduledActions.TryGetValue(name, out action) ? action : null;
        }

        public static void Remove(string name)
        {
            if (!Device.ScheduledActions.Remove(name))
            {
                throw new InvalidOperationException("BNS Error: No such action: " + name);
            }
            Device.Write("Background agent removed: " + name);
        }
    }
}
