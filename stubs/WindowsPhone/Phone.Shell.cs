// Stands in for the Windows Phone platform: Microsoft.Phone.Shell (application bar, lifetime service, tiles).
using System;
using System.Collections;
using System.Collections.Generic;
using WindowsPhone;

namespace Microsoft.Phone.Shell
{
    public class ApplicationBar
    {
        private readonly ArrayList buttons = new ArrayList();
        private readonly ArrayList menuItems = new ArrayList();
        private bool isVisible = true;
        private bool isMenuEnabled = true;
        private double opacity = 1;

        public IList Buttons
        {
            get { return this.buttons; }
        }

        public IList MenuItems
        {
            get { return this.menuItems; }
        }

        public bool IsVisible
        {
            get { return this.isVisible; }
            set { this.isVisible = value; }
        }

        public bool IsMenuEnabled
        {
            get { return this.isMenuEnabled; }
            set { this.isMenuEnabled = value; }
        }

        public double Opacity
        {
            get { return this.opacity; }
            set { this.opacity = value; }
        }
    }

    public class ApplicationBarMenuItem
    {
        private bool isEnabled = true;

        public ApplicationBarMenuItem(string text)
        {
            this.Text = text;
        }

        public string Text { get; set; }

        public bool IsEnabled
        {
            get { return this.isEnabled; }
            set { this.isEnabled = value; }
        }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            if (this.Click != null)
            {
                this.Click(this, EventArgs.Empty);
            }
        }
    }

    public class ApplicationBarIconButton : ApplicationBarMenuItem
    {
        public ApplicationBarIconButton(Uri iconUri)
            : base(null)
        {
            this.IconUri = iconUri;
        }

        public Uri IconUri { get; set; }
    }

    public enum IdleDetectionMode
    {
        Disabled
    }

    public sealed class LaunchingEventArgs : EventArgs
    {
    }

    public sealed class ActivatedEventArgs : EventArgs
    {
    }

    public sealed class DeactivatedEventArgs : EventArgs
    {
    }

    public sealed class ClosingEventArgs : EventArgs
    {
    }

    /// <summary>Made by the app's App.xaml (ApplicationLifetimeObjects); Device.Launch() etc. raise its events.</summary>
    public class PhoneApplicationService
    {
        private static PhoneApplicationService current;

        public PhoneApplicationService()
        {
            current = this;
        }

        public static PhoneApplicationService Current
        {
            get { return current; }
        }

        public IdleDetectionMode UserIdleDetectionMode { get; set; }

        public event EventHandler<LaunchingEventArgs> Launching;

#pragma warning disable 67 // the stand-in's phone never deactivates the app
        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;
#pragma warning restore 67

        public event EventHandler<ClosingEventArgs> Closing;

        internal static void Forget()
        {
            current = null;
        }

        internal void RaiseLaunching()
        {
            if (this.Launching != null)
            {
                this.Launching(this, new LaunchingEventArgs());
            }
        }

        internal void RaiseClosing()
        {
            if (this.Closing != null)
            {
                this.Closing(this, new ClosingEventArgs());
            }
        }
    }

    public abstract class ShellTileData
    {
        public string Title { get; set; }
    }

    public class StandardTileData : ShellTileData
    {
        public int? Count { get; set; }

        public string BackTitle { get; set; }

        public string BackContent { get; set; }

        public Uri BackBackgroundImage { get; set; }
    }

    /// <summary>The app's tile on the start screen; Update records the data (Device.TileUpdates).</summary>
    public sealed class ShellTile
    {
        private static readonly ShellTile[] Tiles = { new ShellTile() };

        private ShellTile()
        {
        }

        public static IEnumerable<ShellTile> ActiveTiles
        {
            get { return Tiles; }
        }

        public void Update(ShellTileData data)
        {
            StandardTileData standard = data as StandardTileData;
            if (standard != null)
            {
                Device.TileUpdates.Add(standard);
            }
            Device.Write("Tile updated: title=" + data.Title
                + (standard == null ? string.Empty : ", count=" + standard.Count + ", back title=" + standard.BackTitle + ", back content=" + standard.BackContent)
                + (standard == null || standard.BackBackgroundImage == null ? string.Empty : ", back image=" + standard.BackBackgroundImage.OriginalString));
        }
    }
}
