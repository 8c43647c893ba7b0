using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using StockGameServer;
using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class ShareTests
    {
        private static ComposedEmail Share(int tab)
        {
            Device.Select(Phone.Find<Pivot>("mainPivot"), tab);
            Phone.Idle();
            Device.Emails.Clear();
            Assert.True(Device.Click((ApplicationBarIconButton)Phone.Page.ApplicationBar.Buttons[2]));
            Phone.Idle();
            return Assert.Single(Device.Emails);
        }

        [Fact]
        public void ShareComposesThePortfolioAndTheLeaderboard()
        {
            string storage = Phone.Start();
            string name = HistoryTests.Buy(Phone.CreateAccount(), "AAPL", 10);
            GameStore.SeedHistory(name, DateTime.Today.AddDays(-1), 95000);
            Phone.Start(storage);

            ComposedEmail mail = Share(2);
            Assert.Equal("The Stock Game - " + name, mail.Subject);
            Assert.Contains(DateTime.Today.AddDays(-1).ToString("d") + " $95,000.00<br />", mail.Body);
            Assert.Contains("Available cash: $98,101.60<br />Stocks value: $1,898.40<br />", mail.Body);
            Assert.Contains("1. Apple Inc.<br />AAPL  $189.84  $189.84  NasdaqNM<br />Quantity: 10 - Total: $1,898.40<br />", mail.Body);

            mail = Share(3);
            Assert.Equal("The Stock Game - leaderboard", mail.Subject);
            Assert.Contains("# Name Value Holdings Total<br />1 | ", mail.Body);
            Assert.Contains(" | " + name + " | $1,898.40 | $98,101.60 | $100,000.00<br />", mail.Body);
        }

        private static void Fail(string message)
        {
            Device.Dispatcher.BeginInvoke(() => { throw new InvalidOperationException(message); });
            Assert.Throws<InvalidOperationException>(() => Device.RunUntilIdle(TimeSpan.FromSeconds(30)));
        }

        [Fact]
        public void ErrorReportAfterOkOnlyAndNoneForLogin()
        {
            Phone.Start();
            Assert.True(Device.BackKey());
            Assert.Throws<LoginRequiredException>(() => Device.RunUntilIdle(TimeSpan.FromSeconds(30)));
            Assert.Empty(Device.MessageBoxes);

            Phone.Start();
            string name = Phone.CreateAccount();
            Device.MessageBoxAnswers.Enqueue(MessageBoxResult.Cancel);
            Fail("first");
            Assert.Empty(Device.Emails);
            Fail("second");
            Assert.Equal(2, Device.MessageBoxes.Count(m => m.Caption == "Error" && m.Button == MessageBoxButton.OKCancel));
            ComposedEmail report = Assert.Single(Device.Emails);
            Assert.Equal("feedback@game-support.example", report.To);
            Assert.Equal("The Stock Game - Error Report", report.Subject);
            Assert.StartsWith("player: " + name + "\nVersion ", report.Body);
            Assert.Contains("InvalidOperationException: second", report.Body);
        }
    }
}
