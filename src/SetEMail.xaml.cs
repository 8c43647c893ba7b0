/*
 * Shows the e-mail address the service holds for the current player and lets the player change it.
 * On any navigation other than a back navigation, the page asks the service for the address,
 * passing the user's name and password hash. OnEMailLoaded puts the answer in the box and stores
 * it as the last e-mail, which PasswordRecovery later uses to prefill its box. Send submits the
 * box with the same credentials, and a true result takes the player back.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System;
using System.Windows;
using System.Windows.Controls;
namespace TheStockGame
{
    public partial class SetEMail : PhoneApplicationPage
    {
        public SetEMail()
        {
            InitializeComponent();
            TitleText.Text = LocalizedStrings.AppName() + LocalizedStrings.Dash() + LocalizedStrings.Space() + LocalizedStrings.Player() + LocalizedStrings.Colon() + LocalizedStrings.Space() + AppSettings.GetCurrentUser().Name;
            InstructionText.Text = LocalizedStrings.EmailNotice();
            SubtitleText.Text = LocalizedStrings.EmailNotice();
            HintText.Text = LocalizedStrings.EmailHint();                        
            ApplicationBar = new ApplicationBar();
            ApplicationBar.IsMenuEnabled = true;
            ApplicationBar.IsVisible = true;
            ApplicationBar.Opacity = 1;
            ApplicationBarIconButton sendButton = new ApplicationBarIconButton(new Uri("/Assets/Images/appbar.send.rest.png", UriKind.Relative));
            sendButton.Text = LocalizedStrings.Send();
            sendButton.Click += submit_Click;
            ApplicationBar.Buttons.Add(sendButton);
            ApplicationBarIconButton backButton = new ApplicationBarIconButton(new Uri("/Assets/Images/appbar.back.rest.png", UriKind.Relative));
            backButton.Text = LocalizedStrings.Back();
            backButton.Click += backButton_Click;
            ApplicationBar.Buttons.Add(backButton);
        }
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            AppUtilities.AddProgressBar(ContentGrid, 125);
            
                // A back navigation skips the request, so whatever the box already holds is kept.
                if (e.NavigationMode != System.Windows.Navigation.NavigationMode.Back)
                {
                    StockServiceProxy.GetInstance().GetEMail(AppSettings.GetCurrentUser().Name, AppSettings.GetCurrentUser().PasswordMD5Core, new StringCallback(OnEMailLoaded));
                }
        }
        /// <summary>
        /// A null answer shows an empty box, but null itself is still passed to SetLastEMail.
        /// </summary>
        void OnEMailLoaded(string TheEmail)
        {
            if (TheEmail != null)
            {EmailBox.Text = TheEmail;
            AppSettings.SetLastEMail(TheEmail);
            }
            else
            {
            EmailBox.Text = string.Empty;
            AppSettings.SetLastEMail(TheEmail);
            }
        }
        /// <summary>
        /// Validation runs only when the box is not empty. An empty box goes straight to the
        /// service as an empty string, and a non-empty box must pass NumberParser.IsValidInput
        /// first.
        /// </summary>
        private void submit_Click(object sender, EventArgs e)
        { if (EmailBox.Text != string.Empty)
            if (!NumberParser.IsValidInput(EmailBox.Text))
            {
                System.Windows.MessageBox.Show(LocalizedStrings.InvalidInput());
                return;
            }
            // The result arrives asynchronously in OnEMailSaved.
            StockServiceProxy.GetInstance().SetEMail(AppSettings.GetCurrentUser().Name, AppSettings.GetCurrentUser().PasswordMD5Core, EmailBox.Text, new FlagChangedCallback(OnEMailSaved));
        }
        /// <summary>
        /// A false result shows no message and the page stays open.
        /// </summary>
        void OnEMailSaved(bool result)
        {
            if (result)
                if (NavigationService.CanGoBack)
                    NavigationService.GoBack();
        }
        private void backButton_Click(object sender, EventArgs e)
        {
            if (NavigationService.CanGoBack)
                NavigationService.GoBack();
        }
    }//end class SetEMail
}//end namespace
