using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace TheStockGame
{
    public partial class Settings
    {
        internal Grid ContentGrid;
        internal TextBlock TitleText;
        internal TextBlock SubtitleText;
        internal ToggleSwitch MainToggle;
        internal ToggleSwitch NotificationToggle;
        internal TextBlock FooterText;
        internal Button BugReportButton;
        internal Button LikeButton;
        private bool _contentLoaded;

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/TheStockGame;component/Settings.xaml", UriKind.Relative));
            this.ContentGrid = (Grid)this.FindName("ContentGrid");
            this.TitleText = (TextBlock)this.FindName("TitleText");
            this.SubtitleText = (TextBlock)this.FindName("SubtitleText");
            this.MainToggle = (ToggleSwitch)this.FindName("MainToggle");
            this.NotificationToggle = (ToggleSwitch)this.FindName("NotificationToggle");
            this.FooterText = (TextBlock)this.FindName("FooterText");
            this.BugReportButton = (Button)this.FindName("BugReportButton");
            this.LikeButton = (Button)this.FindName("LikeButton");
        }
    }
}
