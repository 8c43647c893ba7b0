/*
 * Lets the current player ask the game service to send a password recovery message to an e-mail
 * address. The constructor fills the texts and builds an app bar with send and back buttons, and
 * each visit prefills the address box with the last stored e-mail. Sending validates the box, then
 * calls the service proxy, whose answer comes back later through OnPasswordRecoveryCompleted. On
 * success the page blanks the current user's name and password hash and empties the stored user
 * list before going back.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
namespace TheStockGame
{
    public partial class PasswordRecovery : PhoneApplicationPage
    {
        public PasswordRecovery()
        {
            InitializeComponent();
            // The title joins localized parts with the player's name, giving app name, dash,
            // space, the player label, colon, space, then the name.
            TitleText.Text = LocalizedStrings.AppName() + LocalizedStrings.Dash() + LocalizedStrings.Space() + LocalizedStrings.Player() + LocalizedStrings.Colon() + LocalizedStrings.Space() + AppSettings.GetCurrentUser().Name;
            InstructionText.Text = LocalizedStrings.RecoveryInstructions();
            StatusText.Text = LocalizedStrings.EmailNotice();
            ApplicationBar = new ApplicationBar();
            ApplicationBar.IsMenuEnabled = true;
            ApplicationBar.IsVisible = true;
            ApplicationBar.Opacity = 1;
            // The icon is a relative URI into the app package. Each button has its own Click
            // handler.
            ApplicationBarIconButton sendButton = new ApplicationBarIconButton(new Uri("/Assets/Images/appbar.send.rest.png", UriKind.Relative));
            sendButton.Text = LocalizedStrings.Send();
            sendButton.Click += sendButton_Click;
            ApplicationBar.Buttons.Add(sendButton);
            ApplicationBarIconButton backButton = new ApplicationBarIconButton(new Uri("/Assets/Images/appbar.back.rest.png", UriKind.Relative));
            backButton.Text = LocalizedStrings.Back();
            backButton.Click += backButton_Click;
            ApplicationBar.Buttons.Add(backButton);
        }
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // The address comes from the value SetEMail.OnEMailLoaded stores, which may be null or
            // empty.
            UsernameBox.Text = AppSettings.GetLastEMail();
            AppUtilities.AddProgressBar(ContentGrid, 125);
        }
        private void sendButton_Click(object sender, EventArgs e)
        {
            // Input that fails NumberParser.IsValidInput shows a message and returns, so the
            // service is never called.
            if (!NumberParser.IsValidInput(UsernameBox.Text))
            {
                System.Windows.MessageBox.Show(LocalizedStrings.InvalidInput());
                return;
            }
            // The request runs asynchronously, so this handler returns at once.
            StockServiceProxy.GetInstance().RecoverPassword(UsernameBox.Text, new BoolCallback(OnPasswordRecoveryCompleted));
        }
        void OnPasswordRecoveryCompleted(bool result)
        {
            if (result)
            {
                System.Windows.MessageBox.Show(LocalizedStrings.RecoverySent());
                // Blanking the name and hash and clearing the user list removes the stored
                // credentials on this device.
                AppSettings.GetCurrentUser().Name = string.Empty;
                AppSettings.GetCurrentUser().PasswordMD5Core = string.Empty;
                AppSettings.GetUsers().Clear();
                // GoBack throws when the back stack is empty, so it is guarded here and in
                // backButton_Click.
                if (NavigationService.CanGoBack)
                    NavigationService.GoBack();
            }
            else
            {
                System.Windows.MessageBox.Show(LocalizedStrings.RecoveryFailed());
            }
        }
        private void backButton_Click(object sender, EventArgs e)
        {
            if (NavigationService.CanGoBack)
                NavigationService.GoBack();
        }
    }//end class PasswordRecovery
}//end namespace
