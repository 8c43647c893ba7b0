/*
 * Phone page that signs up a new player: it checks the username, password and optional email on
 * the device, asks the stock service whether the name is taken, then requests account creation.
 * Control passes through callbacks, from CreateAccountClick to HandleAccountCheck to
 * HandleUserCreated, and each step reads the text boxes again, so their values must stay put while
 * requests are pending. On success the new user becomes current, is added to the saved user list,
 * and the app returns to the first GamePages pivot item.
 */
using Microsoft.Phone.Controls;
using System;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using TheStockGame.TheStockGameServiceReference;
using Microsoft.Phone.Shell;

namespace TheStockGame
{
    public sealed partial class CreateUser : PhoneApplicationPage
    {
      
        public CreateUser()
        {
            
            this.InitializeComponent();
            // Must run after InitializeComponent so the named controls exist when their text is
            // set.
            SetupText();
        }
        private void SetupText()
        {
            TitleText.Text = LocalizedStrings.CreateUserTitle();
            UsernameLabel.Text = LocalizedStrings.CreateUserUsername() + LocalizedStrings.Colon();
            PasswordLabel.Text= LocalizedStrings.CreateUserPassword()+ LocalizedStrings.Colon();
            ConfirmPasswordLabel.Text= LocalizedStrings.CreateUserPasswordRepeat() + LocalizedStrings.Colon();
            EmailLabel.Text= LocalizedStrings.CreateUserEmailLabel() + LocalizedStrings.Colon();
            HintText.Text= LocalizedStrings.CreateUserInformation();
            HeaderText.Text=LocalizedStrings.RecoverPasswordEmailMessage();
            SubmitButton.Content = LocalizedStrings.CreateUserTitle();


         }
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            AppUtilities.AddProgressBar(ContentGrid, 100);
            // The progress bar is added on each visit and the indicator is hidden at once, so the
            // page opens idle.
            AppUtilities.HideBusyIndicator();
            

        }
        private void CreateAccountClick(object sender, RoutedEventArgs e)
        {
            // Taps are ignored while the busy indicator shows, so a second request cannot start.
            if (AppUtilities.IsBusyIndicatorShown()) { return; }
           

            if (string.IsNullOrEmpty(UsernameBox.Text)) { MessageBox.Show(LocalizedStrings.CreateUserUsernameMessage()); return; }
            
            // Passwords shorter than six characters are rejected; for example, "abc12" has length
            // 5 and fails.
            if (PasswordBox.Password.Length<6) { MessageBox.Show(LocalizedStrings.CreateUserInvalidPassword()); return; }
      
            if (PasswordBox.Password != ConfirmPasswordBox.Password) { MessageBox.Show(LocalizedStrings.UsercreatePasswordMissmatch()); return; }
     
            // Email is optional: an empty box skips the format check but is still stored by
            // SetLastEMail.
            if (EmailBox.Text != string.Empty)
            {
                if (!NumberParser.IsEmail(EmailBox.Text))
                {
                    MessageBox.Show(LocalizedStrings.CreateUserInvalidEmail());
                    return;
                }
            }
            AppSettings.SetLastEMail(EmailBox.Text);
            // The reply arrives later in HandleAccountCheck.
            StockServiceProxy.GetInstance().CheckUserNameExists(UsernameBox.Text, HandleAccountCheck);

        }
       
        public void HandleAccountCheck(bool? Existing)
        {
            // A null reply ends quietly with no message; true means the name is taken.
            if (!Existing.HasValue) { return; }
            if (Existing.Value) { MessageBox.Show(LocalizedStrings.CreateUserNameNotAvailible()); return; }

            // Only the hash goes to the service, never the plain password.
            string passwordMD5Core = PasswordHasher.FastHashPassWord(PasswordBox.Password);
            StockServiceProxy.GetInstance().CreateNewUserEmail(UsernameBox.Text, passwordMD5Core, EmailBox.Text, HandleUserCreated);
        }
       
        public void HandleUserCreated(TinyUser newUser)
        {
            if (newUser == null)
            {
             return;
           }
            // A user whose name and hash are both empty counts as a failed creation: the current
            // user is reset and both password boxes are cleared.
            if (newUser.Name == string.Empty && newUser.PasswordMD5Core == string.Empty)
            {
                AppSettings.SetCurrentUser(new TinyUser());
                PasswordBox.Password = string.Empty;
                ConfirmPasswordBox.Password = string.Empty;
                MessageBox.Show(LocalizedStrings.CreateUserFailed());
                return;
              }
            AppSettings.SetCurrentUser(newUser);
            // The saved list stores a copy holding only the name and hash, and it is saved only
            // when the list does not already contain it.
            TinyUser savedUser=new TinyUser();
            savedUser.Name=AppSettings.GetCurrentUser().Name;
            savedUser.PasswordMD5Core=AppSettings.GetCurrentUser().PasswordMD5Core;
            if (!AppSettings.GetUsers().Contains(savedUser))
            {
                AppSettings.GetUsers().Add(savedUser);
                AppSettings.SaveSettings();
            }

            // The flags make GamePages reload history, leaderboard and account data for the new
            // user, and index 0 matches returnindex=0.
            GamePages.Instance().mainPivot.SelectedIndex = 0;
            GamePages.Instance().SetNeedsHistoryData(true);
            GamePages.Instance().SetNeedsLeaderBoardData(true);
            GamePages.Instance().SetNeedsAccountData(true);
            
            NavigationService.Navigate(new Uri("/GamePages.xaml?returnindex=" + 0, UriKind.Relative));

        }
    }
}
