using System.Linq;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using TheStockGame.Utilities;
using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class IndexTests
    {
        /// <summary>Opens an account, the indices tab and the page of index <paramref name="row"/>.</summary>
        internal static void OpenIndex(int row)
        {
            Phone.Start();
            Phone.CreateAccount();
            Device.Select(Phone.Find<Pivot>("mainPivot"), 4);
            Phone.Idle();
            TapRow("indicesList", row, 300);
        }

        internal static void TapRow(string list, int row, double x)
        {
            ListBox box = Phone.Find<ListBox>(list);
            Device.Select(box, row);
            Device.Tap(box, x);
            Phone.Idle();
        }

        internal static void ShowPivot(string pivot, int index)
        {
            Device.Select(Phone.Find<Pivot>(pivot), index);
            Phone.Idle();
        }

        private static string Text(string name)
        {
            return Phone.Find<TextBlock>(name).Text;
        }

        [Fact]
        public void IndexPageShowsChartDetailsAndComponents()
        {
            OpenIndex(0);
            Assert.IsType<IndexStocks>(Phone.Page);
            Assert.Equal("Dow Jones Industrial Average - ^DJI - ", Text("HeaderText"));
            Assert.Equal("3 months", Text("PeriodLabel"));
            Assert.NotNull(Phone.Find<Image>("ChartImage").Source);

            ShowPivot("ViewPivot", 1);
            Assert.Equal("Dow Jones Industrial Average", Text("IndexNameText"));
            Assert.Equal("39,131.53", Text("PriceText"));
            Assert.Equal("62.42", Text("ChangeText"));
            Assert.Equal("+0.16%", Text("PercentChangeText"));
            Assert.Equal("32327.20", Text("YearLowText"));

            ShowPivot("ViewPivot", 2);
            QuoteRow[] rows = Phone.Find<ListBox>("StockList").ItemsSource.Cast<QuoteRow>().ToArray();
            Assert.Equal(11, rows.Length);
            Assert.Equal("Apple Inc.", rows[0].Index);
            Assert.Equal(189.84, rows[0].Quotation);

            // the watch quarter of a component, and back: the components are listed again
            TapRow("StockList", 0, 300);
            Assert.IsType<Watch>(Phone.Page);
            Assert.True(Device.BackKey());
            Phone.Idle();
            Assert.Equal(11, Phone.Find<ListBox>("StockList").ItemsSource.Cast<QuoteRow>().Count());
        }

        [Fact]
        public void IndicesTabPricedAndCurrencyPageHasOnlyTheChart()
        {
            Phone.Start();
            Phone.CreateAccount();
            Device.Select(Phone.Find<Pivot>("mainPivot"), 4);
            Phone.Idle();
            QuoteRow[] indices = Phone.Find<ListBox>("indicesList").ItemsSource.Cast<QuoteRow>().ToArray();
            Assert.Equal(8, indices.Length);
            QuoteRow dax = indices.Single(r => r.Symbol == "^GDAXI");
            Assert.Equal("DAX", dax.Index);
            Assert.Equal(17419.33, dax.Quotation);
            Assert.Equal("+0.28%", dax.PercentChange);

            ShowPivot("mainPivot", 5);
            TapRow("currencyList", 1, 400);
            Assert.Equal("AUD=X", ((IndexStocks)Phone.Page).GetStockSymbol());
            Assert.Single(Phone.Find<Pivot>("ViewPivot").Items);
        }

        [Fact]
        public void ChartPeriodStopsAtBothEndsAndTapWrapsAround()
        {
            OpenIndex(0);
            ApplicationBar bar = Phone.Page.ApplicationBar;
            ApplicationBarIconButton previous = (ApplicationBarIconButton)bar.Buttons[0];
            ApplicationBarIconButton next = (ApplicationBarIconButton)bar.Buttons[1];

            Device.Click((ApplicationBarMenuItem)bar.MenuItems[0]);
            Phone.Idle();
            Assert.False(previous.IsEnabled);
            Assert.False(Device.Click(previous));
            Assert.Equal(ChartRange.OneDay, AppSettings.GetChartRange());

            Device.Tap(Phone.Find<Image>("ChartImage"), 10);
            Phone.Idle();
            Assert.Equal(ChartRange.FiveDays, AppSettings.GetChartRange());
            Assert.Equal("5 days", Text("PeriodLabel"));

            Device.Click((ApplicationBarMenuItem)bar.MenuItems[7]);
            Phone.Idle();
            Assert.False(next.IsEnabled);
            Assert.True(Device.Click(previous));
            Phone.Idle();
            Assert.Equal(ChartRange.FiveYears, AppSettings.GetChartRange());
            Assert.True(Device.Click(next));
            Phone.Idle();
            Assert.Equal(ChartRange.MaxTime, AppSettings.GetChartRange());

            Device.Tap(Phone.Find<Image>("ChartImage"), 10);
            Phone.Idle();
            Assert.Equal(ChartRange.OneDay, AppSettings.GetChartRange());
            Assert.Equal("1 day", Text("PeriodLabel"));
        }
    }
}
