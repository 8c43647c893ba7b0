using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Phone.Controls;
using StockGameServer;
using TheStockGame.TheStockGameServiceReference;
using TheStockGame.Utilities;
using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class HistoryTests
    {
        private static readonly TheStockGameService Server = new TheStockGameService();

        /// <summary>A player made on the server stand-in, password "h".</summary>
        internal static string NewPlayer()
        {
            return Server.CreateNewUser(Phone.NewName("h"), "h", "", "en").Name;
        }

        /// <summary>Buys shares through the server stand-in (hash null: the app's player).</summary>
        internal static string Buy(string name, string symbol, int shares, string hash = null)
        {
            hash = hash ?? AppSettings.GetCurrentUser().PasswordMD5Core;
            Assert.True(Server.BuyLong(name, hash, new Stock { Symbol = symbol, Number = shares }, 0, shares) > 0);
            return name;
        }

        private static List<LeaderBoardEntry> Board()
        {
            Device.Select(Phone.Find<Pivot>("mainPivot"), 3);
            Phone.Idle();
            return Phone.Find<ListBox>("leaderBoardList").Items.Cast<LeaderBoardEntry>().ToList();
        }

        [Fact]
        public void HistoryTabListsAndDrawsTheDays()
        {
            Phone.Start();
            string name = Phone.CreateAccount();
            HistoryGraph empty = new HistoryGraph(Phone.Page);
            Assert.True(Task.Run(() => empty.Render(null)).Wait(TimeSpan.FromSeconds(10)), "drawing no data hangs");
            GameStore.SeedHistory(name, DateTime.Today.AddDays(-2), 95000);
            GameStore.SeedHistory(name, DateTime.Today.AddDays(-1), 102500);
            Device.Select(Phone.Find<Pivot>("mainPivot"), 2);
            Phone.Idle();

            List<DailySum> days = Phone.Find<ListBox>("historyList").Items.Cast<DailySum>().ToList();
            Assert.Equal(new[] { "$95,000.00", "$102,500.00", "$100,000.00" }, days.Select(d => d.SumAsString));
            Assert.Equal(DateTime.Today.AddDays(-2), days[0].GetDate());
            Assert.NotEqual(days[0].ColorSum, days[1].ColorSum);
            UIElementCollection drawn = Phone.Find<Canvas>("chartCanvas").Children;
            Assert.Equal(2, ((PathGeometry)drawn.OfType<System.Windows.Shapes.Path>().Last().Data).Figures[0].Segments.Count);
            Assert.All(drawn.OfType<System.Windows.Shapes.Path>(), line => Assert.NotNull(line.Stroke));
            Assert.Contains(drawn.OfType<TextBlock>(), t => t.Text == DateTime.Today.AddDays(-2).ToShortDateString());
        }

        [Fact]
        public void LeaderboardIsInOrderWithTheOwnEntryOrItsRank()
        {
            string storage = Phone.Start();
            string name = Buy(Phone.CreateAccount(), "SIE.DE", 2);
            Phone.Start(storage);
            List<LeaderBoardEntry> board = Board();
            List<double> totals = board.Select(e => e.GetPortfolio() + e.GetCash()).ToList();
            Assert.Equal(totals.OrderByDescending(t => t), totals);
            Assert.Equal(Enumerable.Range(1, board.Count).Select(i => "N" + i + "."), board.Select(e => e.Rank));
            LeaderBoardEntry own = board.Single(e => e.Name == name);
            Assert.Equal(Phone.Find<TextBlock>("cashTitleText").Text, own.Cash);
            Assert.Equal("$381.28", own.Portfolio);

            storage = Phone.Start();
            name = Buy(Phone.CreateAccount(), "SAP.DE", 1);
            for (int i = 0; i < 10; i++)
            {
                NewPlayer();
            }
            Phone.Start(storage);
            board = Board();
            Assert.DoesNotContain(board.Take(10), e => e.Name == name);
            Assert.Equal(name, board[board.Count - 1].Name);
            Assert.Equal("N" + Server.Rank(name) + ".", board[board.Count - 1].Rank);
            Assert.Equal(Phone.Find<TextBlock>("cashValueText").Text, board[board.Count - 1].Portfolio);
        }

        [Fact]
        public void LookAtShowsAnotherPlayersHoldings()
        {
            string other = Buy(Buy(NewPlayer(), "SIE.DE", 2, "h"), "AAPL", 10, "h");
            Phone.Start();
            Phone.CreateAccount();
            int index = Board().FindIndex(e => e.Name == other);
            ListBox list = Phone.Find<ListBox>("leaderBoardList");
            Device.Select(list, index);
            Device.Tap(list, 10);
            Phone.Idle();

            Assert.IsType<LookAt>(Phone.Page);
            Assert.Equal(other, Phone.Find<TextBlock>("TitleText").Text);
            Assert.Equal("$2,279.68", Phone.Find<TextBlock>("ValueText").Text);
            List<StockItem> stocks = Phone.Find<ListBox>("StocksList").Items.Cast<StockItem>().ToList();
            Assert.Equal(new[] { "SIE.DE", "AAPL" }, stocks.Select(s => s.Symbol));
            Assert.StartsWith("Quantity: 10 - Total: $1,898.40", stocks[1].NumberOfStock);
            Assert.NotEmpty(Phone.Find<Canvas>("ChartCanvas").Children.OfType<System.Windows.Shapes.Path>());
        }
    }
}
