using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Shell;
using StockGameServer;
using TheStockGame.TheStockGameServiceReference;
using TheStockGame.Utilities;
using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class PortfolioTests
    {
        [Fact]
        public void AccountTabShowsTheHoldingsAtMarketPricesAndRefreshes()
        {
            string storage = Phone.Start();
            Phone.CreateAccount();
            TradeTests.OpenFromSearch("AAPL");
            TradeTests.Trade("10");
            TradeTests.OpenFromSearch("SAP.DE");
            TradeTests.Trade("5");

            // A new start takes the holdings from the server and prices them from the market data.
            Phone.Start(storage);
            ListBox list = Phone.Find<ListBox>("accountList");
            Assert.Equal(new[] { "AAPL", "SAP.DE" }, list.Items.Cast<StockItem>().Select(s => s.Symbol).OrderBy(s => s));
            Assert.Equal("$97,158.76", Phone.Find<TextBlock>("cashTitleText").Text);
            Assert.Equal("$2,841.24", Phone.Find<TextBlock>("cashValueText").Text);

            MarketQuote apple = MarketData.Find("AAPL");
            apple.Price = 200;
            try
            {
                Assert.True(Device.Click((ApplicationBarIconButton)Phone.Page.ApplicationBar.Buttons[1]));
                Phone.Idle();
            }
            finally
            {
                apple.Price = 189.84;
            }
            Assert.Equal("$2,942.84", Phone.Find<TextBlock>("cashValueText").Text);
            Assert.Contains("Quantity: 10 - Total: $2,000.00 - 5.35%", list.Items.Cast<StockItem>().Select(s => s.NumberOfStock));
        }

        [Fact]
        public void StockItemValuesAndHoldingsMergeAndSell()
        {
            Phone.Start();
            StocksInAccountCollection holdings = new StocksInAccountCollection();
            holdings.AddStock(new Stock { Symbol = "SAP.DE", Name = "SAP", Price = 180, CurrencyConversion = 1.1, BuyPrice = 170, BuyConversion = 1.08, Number = 10 });
            StockItem item = holdings[0];
            Assert.Contains("watch-off", ((BitmapImage)item.WatchIcon).UriSource.OriginalString);
            AppSettings.GetWatchers().Add(new StockWatch.WatcherData("SAP", "SAP.DE", "XETRA", 180, 170, -1));
            item.UpdateWatchIcon();
            Assert.Contains("watch-on", ((BitmapImage)item.WatchIcon).UriSource.OriginalString);
            Assert.Equal(1836, item.GetTotalCost(), 6);
            Assert.Equal("Quantity: 10 - Total: $1,980.00 - 7.84%", item.NumberOfStock);
            Assert.Equal("Bought at: €170.00  $183.60 - $1,836.00", item.Bought4Price);
            item.Price = 150;
            Assert.EndsWith(" - -10.13%", item.NumberOfStock);

            // Bought at the same price: the lots merge; at another price: a row of its own.
            holdings.AddStock(new Stock { Symbol = "SAP.DE", Price = 180, CurrencyConversion = 1.1, BuyPrice = 170, BuyConversion = 1.08, Number = 5 });
            Assert.Equal(15, Assert.Single(holdings).GetLots());
            holdings.AddStock(new Stock { Symbol = "SAP.DE", Name = "SAP", Price = 180, CurrencyConversion = 1.1, BuyPrice = 175, BuyConversion = 1.1, Number = 2 });
            Assert.Equal(new[] { 2, 15 }, holdings.Select(h => h.GetLots()));

            // A part sale lowers the lots of the row bought at that price; the whole sale removes it.
            holdings.SellStock(new Stock { Symbol = "SAP.DE", BuyPrice = 170, BuyConversion = 1.08, Number = 6 });
            Assert.Equal(new[] { 2, 9 }, holdings.Select(h => h.GetLots()));
            holdings.SellStock(new Stock { Symbol = "SAP.DE", BuyPrice = 175, BuyConversion = 1.1, Number = 2 });
            Assert.Equal(9, Assert.Single(holdings).GetLots());
        }

        [Fact]
        public void LoadPricesPricesStocksForeignStocksAndCommoditiesFromTheMarketData()
        {
            Phone.Start();
            StockServiceProxy.GetInstance().FetchHistoryMap(rates => { });
            Phone.Idle();
            List<TinyStock> stocks = new List<TinyStock>
            {
                new TinyStock { Symbol = "AAPL" },
                new TinyStock { Symbol = "SAP.DE" },
                new TinyStock { Symbol = "|GOLD" },
                new TinyStock { Symbol = "ZZZZ", Price = 12.5 },
            };
            List<TinyStock> priced = null;
            StockServiceProxy.GetInstance().LoadPrices(stocks, result => priced = result, null);
            Phone.Idle();
            Assert.Equal(new[] { 189.84, 174.5, 2035.4, 12.5 }, priced.Select(s => s.Price));
            Assert.Equal(1 / 0.9254, priced[1].CurrencyConversion, 6);
            Assert.Equal(-12.3, priced[2].Change);
            Assert.Equal("-0.60", priced[2].PercentChange);

            // Failed downloads are reported as null, and the page answers again.
            priced = stocks;
            Dictionary<string, Pair<DateTime, double>> rates = new Dictionary<string, Pair<DateTime, double>>();
            ServerFixture.WhileDown(() =>
            {
                StockServiceProxy.GetInstance().FetchHistoryMap(result => rates = result);
                Phone.Idle();
                StockServiceProxy.GetInstance().LoadPrices(new List<TinyStock> { new TinyStock { Symbol = "|GOLD" } }, result => priced = result, null);
                Phone.Idle();
            });
            Assert.Null(rates);
            Assert.Null(priced);
            Assert.True(Phone.Page.IsHitTestVisible);
        }
    }
}
