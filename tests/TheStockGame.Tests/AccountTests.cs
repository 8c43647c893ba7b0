using System.Windows.Controls;
using Microsoft.Phone.Controls;
using StockGameServer;
using TheStockGame.TheStockGameServiceReference;
using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class AccountTests
    {
        [Fact]
        public void CreatedAccountOpensTheMainPageAndIsResumedOnTheNextStart()
        {
            string storage = Phone.Start();
            string name = Phone.CreateAccount("new@player.example");

            string hash = PasswordHasher.FastHashPassWord("secret1");
            Assert.Equal(hash, AppSettings.GetCurrentUser().PasswordMD5Core);
            Assert.Contains(AppSettings.GetUsers(), u => u.Name == name && u.PasswordMD5Core == hash);
            Assert.Equal("new@player.example", new TheStockGameService().GetEMail(name, hash));
            AssertMainPageOf(name);

            Phone.Start(storage);
            AssertMainPageOf(name);
        }

        [Fact]
        public void WrongInputStaysWithItsMessageAndARefusedPasswordClearsTheAccount()
        {
            string taken = new TheStockGameService().CreateNewUser(Phone.NewName("t"), "x", "", "en").Name;
            string storage = Phone.Start();
            Attempt("", "secret1", "secret1", "", "Please enter a player name.");
            Attempt("someone", "12345", "12345", "", "The password needs at least 6 characters.");
            Attempt("someone", "secret1", "secret2", "", "The passwords do not match.");
            Attempt("someone", "secret1", "secret1", "no-mail@", "Please enter a valid e-mail address.");
            Attempt(taken, "secret1", "secret1", "", "This player name is already taken. Please choose another one.");

            string name = Phone.CreateAccount();
            AppSettings.GetCurrentUser().PasswordMD5Core = PasswordHasher.FastHashPassWord("other1");
            AppSettings.SaveSettings();
            Phone.Start(storage);
            Assert.IsType<CreateUser>(Phone.Page);
            Assert.Equal(string.Empty, AppSettings.GetCurrentUser().Name);
            Assert.Equal(string.Empty, AppSettings.GetCurrentUser().PasswordMD5Core);
        }

        [Fact]
        public void ProxyCreatesChecksAndRefusesAccountsOnTheServer()
        {
            Phone.Start();
            StockServiceProxy proxy = StockServiceProxy.GetInstance();
            string name = Phone.NewName("s");
            User user = null;
            bool? exists = null;

            proxy.CheckUserNameExists(name, found => exists = found);
            Phone.Idle();
            Assert.False(exists);
            proxy.CreateNewUserEmail(name, "hash1", "s@player.example", created => user = created);
            Phone.Idle();
            Assert.Equal(new[] { name, "hash1" }, new[] { user.Name, user.PasswordMD5Core });
            proxy.CheckUserNameExists(name, found => exists = found);
            Phone.Idle();
            Assert.True(exists);

            proxy.CreateNewUser(name, "hash2", created => user = created);
            Phone.Idle();
            Assert.Equal(new[] { "", "" }, new[] { user.Name, user.PasswordMD5Core });

            proxy.CheckUser(name, "hash1", checkedUser => user = checkedUser);
            Phone.Idle();
            Assert.Equal(new[] { name, "hash1" }, new[] { user.Name, user.PasswordMD5Core });
            proxy.CheckUser(name, "hash2", checkedUser => user = checkedUser);
            Phone.Idle();
            Assert.Equal("", user.PasswordMD5Core);
        }

        private static void Attempt(string name, string password, string repeated, string email, string message)
        {
            Phone.Type("UsernameBox", name);
            Phone.Type("PasswordBox", password);
            Phone.Type("ConfirmPasswordBox", repeated);
            Phone.Type("EmailBox", email);
            Phone.Click("SubmitButton");
            Assert.Equal(message, Phone.LastMessage());
            Assert.IsType<CreateUser>(Phone.Page);
        }

        private static void AssertMainPageOf(string name)
        {
            Assert.IsType<GamePages>(Phone.Page);
            Pivot pivot = Phone.Find<Pivot>("mainPivot");
            Assert.Equal(0, pivot.SelectedIndex);
            Assert.EndsWith("player: " + name, (string)pivot.Title);
            Assert.Equal(name, AppSettings.GetCurrentUser().Name);
            Assert.Equal("$100,000.00", Phone.Find<TextBlock>("cashTitleText").Text);
        }
    }
}
