using System.Reflection;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using StockGameServer;
using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class SettingsTests
    {
        private static readonly TheStockGameService Server = new TheStockGameService();

        [Fact]
        public void RecoveryOfAKnownAndAnUnknownPlayer()
        {
            Phone.Start();
            Phone.CreateAccount("lost@player.example");
            Assert.True(Device.Tap(Phone.Find<Button>("serverInfoButton"), 10));
            Phone.Idle();
            Assert.IsType<PasswordRecovery>(Phone.Page);
            Assert.Equal("lost@player.example", Phone.Find<TextBox>("UsernameBox").Text);

            Send("", "The input contains characters that are not allowed.");
            Send(Phone.NewName("nobody"), "The password could not be reset. Please check the player name.");
            Assert.IsType<PasswordRecovery>(Phone.Page);
            Send("lost@player.example", "A new password has been sent to your e-mail address.");
            Assert.IsType<GamePages>(Phone.Page);
            Assert.Equal(string.Empty, AppSettings.GetCurrentUser().Name + AppSettings.GetCurrentUser().PasswordMD5Core);
            Assert.Empty(AppSettings.GetUsers());
        }

        [Fact]
        public void EMailIsReadFromTheServerAndChanged()
        {
            Phone.Start();
            string name = Phone.CreateAccount("old@player.example");
            string hash = AppSettings.GetCurrentUser().PasswordMD5Core;
            Menu("e-mail address");
            Assert.IsType<SetEMail>(Phone.Page);
            Assert.Equal("old@player.example", Phone.Find<TextBox>("EmailBox").Text);

            Send("bad@", "The input contains characters that are not allowed.");
            Assert.IsType<SetEMail>(Phone.Page);
            Send("new@player.example", null);
            Assert.IsType<GamePages>(Phone.Page);
            Assert.Equal("new@player.example", Server.GetEMail(name, hash));
            Menu("e-mail address");
            Assert.Equal("new@player.example", AppSettings.GetLastEMail());
            Assert.True(Device.Click((ApplicationBarIconButton)Phone.Page.ApplicationBar.Buttons[1]));
            Phone.Idle();
            Assert.IsType<GamePages>(Phone.Page);
        }

        [Fact]
        public void NotificationsOnAndOffWithChannelServerAndTile()
        {
            Phone.Start();
            string name = Phone.CreateAccount();
            Menu("settings and feedback");
            ToggleSwitch main = Phone.Find<ToggleSwitch>("MainToggle");
            ToggleSwitch refresh = Phone.Find<ToggleSwitch>("NotificationToggle");
            Assert.False(refresh.IsEnabled);

            Toggle(main);
            string channel = "http://localhost:5081/push/TheStockGameChannel";
            Assert.True(Device.Channels.ContainsKey("TheStockGameChannel"));
            Assert.Equal(channel, AppSettings.GetPushChannelUri());
            Assert.Equal("$100,000.00", Device.TileUpdates.Last().Title);
            Toggle(refresh);
            Assert.Equal(channel, GameStore.Channel(name));

            Toggle(main);
            Assert.Equal(new[] { "The Stock Game", "" }, new[] { Device.TileUpdates.Last().Title, Device.TileUpdates.Last().BackTitle });
            Assert.Equal(string.Empty, AppSettings.GetPushChannelUri());
            Assert.False(refresh.IsEnabled);
            Assert.True(AppSettings.GetAutoRefresh());
        }

        [Fact]
        public void AboutShowsPlayerAndServerInfo()
        {
            Phone.Start();
            string name = Phone.CreateAccount();
            Assert.True(Device.Click((ApplicationBarIconButton)Phone.Page.ApplicationBar.Buttons[3]));
            Phone.Idle();
            Assert.IsType<About>(Phone.Page);
            Assert.EndsWith("player: " + name, Phone.Find<TextBlock>("VersionText").Text);
            Assert.NotEmpty(Phone.Find<TextBlock>("DescriptionText").Text);
            AboutViewModel row = Assert.Single(Phone.Find<ListBox>("InfoList").Items.Cast<AboutViewModel>());
            Assert.Equal(Server.ServerInfo(), row.AboutText);
        }

        [Fact]
        public void TrialPopupOnStartAndEveryThirdTabAfterFiveTrades()
        {
            string storage = Phone.Start();
            string name = Phone.CreateAccount();
            for (int i = 0; i < 6; i++)
            {
                Assert.True(Server.BuyLong(name, AppSettings.GetCurrentUser().PasswordMD5Core, new TheStockGameServiceReference.Stock { Symbol = "AAPL", Number = 1 }, 0, 1) > 0);
            }

            // Each start of the app on the phone is a new process: its static fields start afresh.
            typeof(GamePages).GetField("showTrialOnStart", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
            typeof(GamePages).GetField("navigationCounter", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
            Phone.Start(storage);
            ShownNotificationBox start = Assert.Single(Device.NotificationBoxes);
            Assert.Equal(new[] { "The Stock Game", "buy full version" }, new[] { start.Title, start.Commands[start.Chosen] });
            Assert.Equal(new[] { "MarketplaceDetailTask" }, Device.StoreTasks);
            AssertPageGivenBack();
            Assert.DoesNotContain(MenuTexts(), t => t == "log in");

            List<int> popups = new List<int>();
            for (int tab = 1; tab <= 5; tab++)
            {
                int shown = Device.NotificationBoxes.Count;
                Device.NotificationBoxAnswers.Enqueue(1);
                Device.Select(Phone.Find<Pivot>("mainPivot"), tab);
                Phone.Idle();
                if (Device.NotificationBoxes.Count > shown)
                {
                    popups.Add(tab);
                    Assert.Equal("later", Device.NotificationBoxes.Last().Commands[Device.NotificationBoxes.Last().Chosen]);
                    AssertPageGivenBack();
                }
            }
            Assert.Equal(new[] { 2, 5 }, popups);
            Assert.Single(Device.StoreTasks);

            Device.SetTrial(false);
            Device.Select(Phone.Find<Pivot>("mainPivot"), 6);
            Phone.Idle();
            Assert.Contains("log in", MenuTexts());
        }

        private static void AssertPageGivenBack()
        {
            Assert.True(Phone.Page.IsHitTestVisible && Phone.Page.ApplicationBar.IsVisible && Phone.Page.ApplicationBar.IsMenuEnabled);
        }

        private static List<string> MenuTexts()
        {
            return Phone.Page.ApplicationBar.MenuItems.Cast<ApplicationBarMenuItem>().Select(m => m.Text).ToList();
        }

        private static void Menu(string text)
        {
            Assert.True(Device.Click(Phone.Page.ApplicationBar.MenuItems.Cast<ApplicationBarMenuItem>().Single(m => m.Text == text)));
            Phone.Idle();
        }

        private static void Toggle(ToggleSwitch toggle)
        {
            Assert.True(Device.Toggle(toggle));
            Phone.Idle();
        }

        /// <summary>Types into the page's box and sends (bar button 1); message null: none shown.</summary>
        private static void Send(string text, string message)
        {
            int shown = Device.MessageBoxes.Count;
            Phone.Type(Phone.Page is SetEMail ? "EmailBox" : "UsernameBox", text);
            Assert.True(Device.Click((ApplicationBarIconButton)Phone.Page.ApplicationBar.Buttons[0]));
            Phone.Idle();
            Assert.Equal(message, Device.MessageBoxes.Count > shown ? Phone.LastMessage() : null);
        }
    }
}
