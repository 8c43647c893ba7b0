using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using StockGameServer;
using TheStockGame.TheStockGameServiceReference;
using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class TradeTests
    {
        /// <summary>Searches the symbol on tab 1 and taps the left quarter of the first result (opens Buy).</summary>
        internal static void OpenFromSearch(string symbol)
        {
            Device.Select(Phone.Find<Pivot>("mainPivot"), 1);
            Phone.Type("searchBox", symbol);
            Device.Tap(Phone.Find<Button>("searchButton"), 10);
            Phone.Idle();
            TapRow("stocksList", 0, 10);
        }

        internal static void TapRow(string list, int index, double x)
        {
            ListBox box = Phone.Find<ListBox>(list);
            Device.Select(box, index);
            Device.Tap(box, x);
            Phone.Idle();
        }

        internal static void Trade(string quantity)
        {
            Phone.Type("quantityBox", quantity);
            Phone.Click("confirmButton");
        }

        private static string Text(string name)
        {
            return Phone.Find<TextBlock>(name).Text;
        }

        private static StocksCash Account(string name)
        {
            return new TheStockGameService().Stocks(name);
        }

        [Fact]
        public void BuyAndSellThroughTheBuyPage()
        {
            Phone.Start();
            string name = Phone.CreateAccount();
            OpenFromSearch("AAPL");
            Assert.Equal("$189.84", Text("priceText"));
            Assert.Equal("526", Text("sharesText"));
            Trade("10");
            Assert.IsType<GamePages>(Phone.Page);
            Assert.Equal(98101.60, Account(name).Cash, 2);
            Assert.Equal("$1,898.40", Text("cashValueText"));

            // A foreign stock: priced in euros and in dollars, paid in dollars.
            OpenFromSearch("SAP.DE");
            Assert.Equal("€174.50", Text("priceText"));
            Assert.Equal("$188.57", Text("convertedPriceText"));
            Trade("5");
            Assert.Equal(97158.76, Account(name).Cash, 2);

            // Sell from the holding's second quarter.
            Device.Select(Phone.Find<Pivot>("mainPivot"), 0);
            TapRow("accountList", 1, 150);
            Assert.Equal("Sell", Text("subtitleText"));
            Assert.Equal("10", Text("sharesText"));
            Trade("4");
            StocksCash account = Account(name);
            Assert.Equal(97918.12, account.Cash, 2);
            Assert.Equal(6, account.Stocks.Single(s => s.Symbol == "AAPL").Number);
            Assert.Equal(5, account.Stocks.Single(s => s.Symbol == "SAP.DE").Number);
            Assert.Equal("$97,918.12", Text("cashTitleText"));
            Assert.Equal("$2,081.88", Text("cashValueText"));
            Assert.Equal(new[] { 5, 6 }, Phone.Find<ListBox>("accountList").Items.Cast<StockItem>().Select(s => s.GetLots()));
        }

        [Fact]
        public void RefusedTradesTradeNothing()
        {
            Phone.Start();
            string name = Phone.CreateAccount();
            OpenFromSearch("AAPL");
            Trade("ten");
            Assert.Equal("Please enter a valid number of shares to buy.", Phone.LastMessage());
            Trade("527");
            Assert.Equal("You do not have enough cash for this number of shares.", Phone.LastMessage());
            Device.MessageBoxAnswers.Enqueue(MessageBoxResult.Cancel);
            Trade("1");
            Assert.IsType<Buy>(Phone.Page);

            MarketQuote apple = MarketData.Find("AAPL");
            apple.Price = 191.84;
            try
            {
                Trade("1");
            }
            finally
            {
                apple.Price = 189.84;
            }
            Assert.Equal("The price has changed. Please check the new price and try again.", Phone.LastMessage());
            Assert.Equal("$191.84", Text("priceText"));
            Assert.Equal(100000, Account(name).Cash);

            // Under 10 dollars: VOD.L costs about 0.90 dollars a share.
            Device.BackKey();
            Phone.Idle();
            OpenFromSearch("VOD.L");
            Trade("11");
            Assert.Equal("The minimum trade is $10.00, that is at least 12 shares.", Phone.LastMessage());
            Trade("12");
            Device.Select(Phone.Find<Pivot>("mainPivot"), 0);
            TapRow("accountList", 0, 150);
            Trade("13");
            Assert.Equal("You do not own that many shares.", Phone.LastMessage());
            Trade("2");
            Assert.Equal("The minimum trade is $10.00, that is at least 12 shares.", Phone.LastMessage());
            Assert.Equal(12, Account(name).Stocks.Single().Number);

            // No prices could be loaded: the trade is refused with a message.
            Device.BackKey();
            Phone.Idle();
            Device.Select(Phone.Find<Pivot>("mainPivot"), 1);
            ServerFixture.WhileDown(() =>
            {
                TapRow("stocksList", 0, 10);
                Assert.Equal("Loading...", Text("sharesText"));
                Trade("1");
            });
            Assert.Equal("Please enter a valid number of shares to buy.", Phone.LastMessage());
        }

        [Fact]
        public void TheSixthTradeShowsTheTrialLimit()
        {
            string storage = Phone.Start();
            string name = Phone.CreateAccount();
            OpenFromSearch("KO");
            for (int i = 0; i < 5; i++)
            {
                Trade("1");
                TapRow("stocksList", 0, 10);
            }

            // The count stays across a start; the 6th trade brings the prompt and trades nothing.
            Phone.Start(storage);
            Device.NotificationBoxAnswers.Enqueue(1);
            OpenFromSearch("KO");
            Trade("1");
            Assert.Equal("trial version", Device.NotificationBoxes.Last().Title);
            Assert.Equal("later", Device.NotificationBoxes.Last().Commands[Device.NotificationBoxes.Last().Chosen]);
            Assert.Equal(5, Account(name).Stocks.Single().Number);
            Assert.Equal(100000 - 5 * MarketData.Find("KO").Price, Account(name).Cash, 2);
        }
    }
}
