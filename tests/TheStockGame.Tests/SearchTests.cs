using System.Windows.Controls;
using Microsoft.Phone.Controls;
using TheStockGame.Utilities;
using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class SearchTests
    {
        private static void Search(string text)
        {
            Phone.Type("searchBox", text);
            Device.Tap(Phone.Find<Button>("searchButton"), 10);
            Phone.Idle();
        }

        private static StocksCollection OpenSearch()
        {
            Phone.Start();
            Phone.CreateAccount();
            Device.Select(Phone.Find<Pivot>("mainPivot"), 1);
            Phone.Idle();
            return (StocksCollection)Phone.Find<ListBox>("stocksList").ItemsSource;
        }

        [Fact]
        public void SearchListsTheFoundStocksWithTheirPrices()
        {
            StocksCollection found = OpenSearch();
            Search("hsbc");
            Assert.Equal(new[] { "HSBA.L", "0005.HK" }, found.Select(s => s.Symbol));
            Assert.Equal(new[] { 6.689, 63.45 }, found.Select(s => s.Price));
            Assert.All(found, s => Assert.Equal("HSBC Holdings plc", s.StockName));
            Assert.Contains("London", found[0].ActualPrice);
            Assert.Equal("Tap a stock to trade it.", Phone.Find<TextBlock>("searchResultText").Text);
        }

        [Fact]
        public void NoResultsEmptyBoxAndCurrencySign()
        {
            StocksCollection found = OpenSearch();
            TextBlock resultText = Phone.Find<TextBlock>("searchResultText");
            Search("zzzz");
            Assert.Empty(found);
            Assert.Equal("No stocks found.", resultText.Text);

            // An empty box sends nothing: the last results stay.
            Search("Apple");
            Assert.Equal("AAPL", Assert.Single(found).Symbol);
            Search(string.Empty);
            Assert.Single(found);
            Assert.Equal("Tap a stock to trade it.", resultText.Text);

            // A currency sign is searched as its currency's symbol; currencies are not listed as stocks.
            string answer = null;
            found.GetWebClient().DownloadStringCompleted += (s, e) => answer = e.Result;
            Search("€");
            Assert.Contains("\"Query\":\"EUR=X\"", answer);
            Assert.Contains("\"symbol\":\"EUR=X\"", answer);
            Assert.Empty(found);
            Assert.Equal("No stocks found.", resultText.Text);
        }
    }
}
