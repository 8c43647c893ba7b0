using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Shell;
using StockGameServer;
using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class WatchTests
    {
        /// <summary>Opens the watch page of Apple (189.84) from the watch quarter of the Dow's first component.</summary>
        private static void OpenAppleWatch()
        {
            IndexTests.OpenIndex(0);
            IndexTests.ShowPivot("ViewPivot", 2);
            IndexTests.TapRow("StockList", 0, 300);
            Assert.IsType<Watch>(Phone.Page);
        }

        private static void SetLimits(string down, string up)
        {
            Phone.Type("priceGoalDownBox", down);
            Phone.Type("priceGoalUpBox", up);
            Phone.Click("sendButton");
        }

        private static WatchedStockModel[] Listed()
        {
            return Phone.Find<ListBox>("watchListBox").ItemsSource.Cast<WatchedStockModel>().ToArray();
        }

        [Fact]
        public void WatchIsSetListedAndDeleted()
        {
            OpenAppleWatch();
            Assert.Equal("Price now: $189.84", Phone.Find<TextBlock>("priceText").Text);
            SetLimits("180", "");
            Assert.Equal("Watch Apple Inc.. Lower limit $180.00", Phone.LastMessage());
            StockWatch.WatcherData watch = AppSettings.GetWatchers().Single();
            Assert.Equal("AAPL", watch.Symbol);
            Assert.Equal(180, watch.PriceGoalDown);
            Assert.Equal(-1, watch.PriceGoalUp);
            Assert.Equal("180", Listed().Single().LowPrice);
            Assert.Contains("TheStockGameWatcher", Device.ScheduledActions.Keys);

            IndexTests.TapRow("watchListBox", 0, 470);
            Assert.Equal("Stop watching Apple Inc.?", Phone.LastMessage());
            Assert.Empty(AppSettings.GetWatchers());
            Assert.Empty(Listed());

            // A limit with decimals comes back as it was set, also where numbers are written with a decimal comma.
            CultureInfo culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                SetLimits("180.5", "");
                Assert.True(Device.BackKey());
                Phone.Idle();
                IndexTests.TapRow("StockList", 0, 300);
                Assert.Equal("180.5", Phone.Find<TextBox>("priceGoalDownBox").Text);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void AlertWhenThePricePassesALimitIsShownOnTheInfoPage()
        {
            OpenAppleWatch();
            SetLimits("185", "");
            MarketQuote apple = MarketData.Find("AAPL");
            double price = apple.Price;
            apple.Price = 180;
            try
            {
                IndexTests.TapRow("watchListBox", 0, 10);
            }
            finally
            {
                apple.Price = price;
            }
            Assert.StartsWith(AppUtilities.BuildWatcherMessage(AppSettings.GetPendingWatchers().Single(), false), Phone.LastMessage());
            Assert.Empty(AppSettings.GetWatchers());
            Assert.Empty(Listed());
            Assert.Equal(1, Device.TileUpdates.Last().Count);

            while (!(Phone.Page is GamePages))
            {
                Assert.True(Device.BackKey());
                Phone.Idle();
            }
            Device.Click((ApplicationBarIconButton)Phone.Page.ApplicationBar.Buttons[0]);
            Phone.Idle();
            StockActionRow[] rows = Phone.Find<ListBox>("InfoList").ItemsSource.Cast<StockActionRow>().ToArray();
            Assert.Equal(AppUtilities.BuildWatcherMessage(AppSettings.GetPendingWatchers()[0], true), rows[1].InfoText);
            Assert.Equal(Visibility.Visible, rows[1].IconsVisible);
            Assert.Equal(5, rows.Length);

            IndexTests.TapRow("InfoList", 1, 300);
            Assert.Equal("AAPL", ((IndexStocks)Phone.Page).GetStockSymbol());
        }

        [Fact]
        public void LimitsOnTheWrongSideAreDroppedOrMoved()
        {
            OpenAppleWatch();
            SetLimits("", "");
            SetLimits("x", "-3");
            SetLimits("195", "170");
            Assert.Equal(3, Device.MessageBoxes.Count(m => m.Text == "Please enter a lower limit below the current price or an upper limit above it."));
            Assert.Empty(AppSettings.GetWatchers());

            Device.MessageBoxAnswers.Enqueue(MessageBoxResult.Cancel);
            SetLimits("180", "190");
            Assert.Empty(AppSettings.GetWatchers());

            SetLimits("200", "");
            Assert.Equal(200, AppSettings.GetWatchers().Single().PriceGoalUp);
            Assert.Equal(-1, AppSettings.GetWatchers().Single().PriceGoalDown);

            SetLimits("180", "150");
            Assert.Equal(180, AppSettings.GetWatchers().Single().PriceGoalDown);
            Assert.Equal(-1, AppSettings.GetWatchers().Single().PriceGoalUp);

            for (int i = 0; i < 99; i++)
            {
                AppSettings.GetWatchers().Add(new StockWatch.WatcherData("N" + i, "S" + i, "M", 1, -1, 2));
            }
            AppSettings.GetWatchers().RemoveAll(w => w.Symbol == "AAPL");
            SetLimits("180", "");
            Assert.Equal("You are already watching the most stocks allowed. Remove one first.", Phone.LastMessage());
            Assert.DoesNotContain(AppSettings.GetWatchers(), w => w.Symbol == "AAPL");
        }
    }
}
