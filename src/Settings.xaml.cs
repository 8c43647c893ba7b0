/*
 * Shows the player's settings and saves changes to two toggles. SettingsRender runs on every
 * navigation to the page, so labels and toggle states are read again from AppSettings. MainToggle
 * holds the notifications flag: turning it on registers notifications and enables
 * NotificationToggle, and turning it off clears the stored push channel URI and disables
 * NotificationToggle. NotificationToggle holds the auto-refresh flag. Each toggle handler also
 * calls CheckUser with the stored credentials, and its callback OnUserLoaded ignores the answer.
 * Two buttons open the e-mail composer and the store review page.
 */
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using System.Windows;
using TheStockGame.TheStockGameServiceReference;
using Microsoft.Phone.Tasks;
namespace TheStockGame {
    public partial class Settings : PhoneApplicationPage {
        /// <summary>
        /// Texts are not set here but in SettingsRender, which OnNavigatedTo calls.
        /// </summary>
        public Settings() { InitializeComponent(); }//end Settings
        /// <summary>
        /// Toggle states are read fresh from AppSettings each time, so they match the stored values
        /// when the player returns to the page.
        /// </summary>
        void SettingsRender() {
            TitleText.Text = LocalizedStrings.AppName() + LocalizedStrings.Dash() + LocalizedStrings.Space() + LocalizedStrings.Player() + LocalizedStrings.Colon() + LocalizedStrings.Space() + AppSettings.GetCurrentUser().Name; SubtitleText.Text = LocalizedStrings.Settings(); FooterText.Text = LocalizedStrings.LikeGameText();
            MainToggle.Header = LocalizedStrings.MainToggleHeader(); MainToggle.IsChecked = AppSettings.GetNotificationsEnabled(); MainToggle.Content = AppSettings.GetNotificationsEnabled() ? LocalizedStrings.On() : LocalizedStrings.Off();
            NotificationToggle.Header = LocalizedStrings.NotificationHeader(); NotificationToggle.IsChecked = AppSettings.GetAutoRefresh(); NotificationToggle.Content = AppSettings.GetAutoRefresh() ? LocalizedStrings.On() : LocalizedStrings.Off();
            // NotificationToggle is enabled only while notifications are on. For example, with
            // notifications off, MainToggle.IsChecked is false and the auto-refresh toggle is
            // greyed out.
            if (MainToggle.IsChecked == false) { NotificationToggle.IsEnabled = false; }
            BugReportButton.Content = LocalizedStrings.BugFound() + " " + LocalizedStrings.ReportTo() + " " + LocalizedStrings.Developer();
            LikeButton.Content = LocalizedStrings.LikeIt() + " " + LocalizedStrings.RateUs();
        }
        private void ToggleSwitch_Checked(object sender, RoutedEventArgs e) {
            // Turning on saves the flag, enables NotificationToggle and updates the live tile with
            // double.MinValue. The off handler passes 0 instead.
            MainToggle.Content = LocalizedStrings.On(); GamePages.RegisterNotifications(); AppSettings.SetNotificationsEnabled(true); NotificationToggle.IsEnabled = true; AppUtilities.UpdateLiveTile(double.MinValue);
            // The stored name and password hash are sent to the service after the local change.
            // The reply goes to OnUserLoaded.
            StockServiceProxy.GetInstance().CheckUser(AppSettings.GetCurrentUser().Name, AppSettings.GetCurrentUser().PasswordMD5Core, new UserSavedCallback(OnUserLoaded));
        }//end ToggleSwitch_Checked
        private void ToggleSwitch_Unchecked(object sender, RoutedEventArgs e) {
            // Turning off also clears the stored push channel URI and disables NotificationToggle.
            MainToggle.Content = LocalizedStrings.Off(); AppSettings.SetNotificationsEnabled(false); AppSettings.SetPushChannelUri(string.Empty); NotificationToggle.IsEnabled = false; AppUtilities.UpdateLiveTile(0d);
            StockServiceProxy.GetInstance().CheckUser(AppSettings.GetCurrentUser().Name, AppSettings.GetCurrentUser().PasswordMD5Core, new UserSavedCallback(OnUserLoaded));
        }//end ToggleSwitch_Unchecked
        private void Notification_Checked(object sender, RoutedEventArgs e) {
            // Only the auto-refresh flag changes here. The notification settings are left as they
            // are.
            NotificationToggle.Content = LocalizedStrings.On(); AppSettings.SetAutoRefresh(true);
            StockServiceProxy.GetInstance().CheckUser(AppSettings.GetCurrentUser().Name, AppSettings.GetCurrentUser().PasswordMD5Core,
                new UserSavedCallback(OnUserLoaded));
        }//end Notification_Checked
        private void Notification_Unchecked(object sender, RoutedEventArgs e) {
            NotificationToggle.Content = LocalizedStrings.Off(); AppSettings.SetAutoRefresh(false);
            StockServiceProxy.GetInstance().CheckUser(AppSettings.GetCurrentUser().Name, AppSettings.GetCurrentUser().PasswordMD5Core,
                new UserSavedCallback(OnUserLoaded));
        }//end Notification_Unchecked
        /// <summary>
        /// The TinyUser returned by CheckUser is discarded, and the page does not react to it.
        /// </summary>
        public void OnUserLoaded(TinyUser profile) { }//end OnUserLoaded
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e) { base.OnNavigatedTo(e); SettingsRender(); }//end OnNavigatedTo
        private void BugFound_Click(object sender, RoutedEventArgs e) {
            // Opens the phone's mail composer, prefilled with the app name as subject and a fixed
            // address. The player still has to send the message.
            EmailComposeTask emailTask = new EmailComposeTask();
            emailTask.Subject = LocalizedStrings.AppName();
            emailTask.To = "feedback@game-support.example";
            emailTask.Show();
        }
        private void LikeIt_Click(object sender, RoutedEventArgs e) {
            // MarketplaceReviewTask opens the store's review page for this app.
            MarketplaceReviewTask marketplaceReviewTask = new MarketplaceReviewTask();
            marketplaceReviewTask.Show();
        }
    }//end class Settings
}//end namespace
