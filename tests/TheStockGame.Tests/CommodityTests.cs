using System.Windows.Controls;
using Microsoft.Phone.Controls;
using WindowsPhone;
using Xunit;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class CommodityTests
    {
        private static void TapRow(string list, int index, double x = 10)
        {
            ListBox box = Phone.Find<ListBox>(list);
            Device.Select(box, index);
            Device.Tap(box, x);
            Phone.Idle();
        }

        private static string Text(string name)
        {
            return Phone.Find<TextBlock>(name).Text;
        }

        private static void Trade(string amount)
        {
            Phone.Type("quantityBox", amount);
            Phone.Click("confirmButton");
        }

        private static string OpenGold()
        {
            string storage = Phone.Start();
            Phone.CreateAccount();
            Device.Select(Phone.Find<Pivot>("mainPivot"), 6);
            Phone.Idle();
            TapRow("commoditiesList", 0);
            TapRow("commoditiesList", 1);
            Assert.IsType<Buy>(Phone.Page);
            return storage;
        }

        [Fact]
        public void CommodityIsBoughtByAmountAndSold()
        {
            string storage = OpenGold();
            Assert.Equal("Gold", Text("stockNameText"));
            Assert.Equal("Commodity", Text("symbolText"));
            Trade("1000");
            Assert.IsType<GamePages>(Phone.Page);
            Assert.Equal("$99,000.00", Text("cashTitleText"));
            Assert.Equal("|GOLD", Assert.Single(Phone.Find<ListBox>("accountList").Items.Cast<StockItem>()).Symbol);

            TapRow("accountList", 0, 200);
            Assert.Equal("$1,000.00", Text("totalValueText"));
            Trade("2000");
            Assert.Equal("You do not hold that much of this commodity.", Phone.LastMessage());
            Trade("5");
            Assert.Equal("The minimum trade is $10.00.", Phone.LastMessage());
            Trade("400");
            Assert.Equal("$99,400.00", Text("cashTitleText"));

            // The server holds the rest: a new start shows it.
            Phone.Start(storage);
            Assert.Equal("$99,400.00", Text("cashTitleText"));
            Assert.Equal("$600.00", Text("cashValueText"));
        }

        [Fact]
        public void AmountRulesOfABuy()
        {
            OpenGold();
            Trade("abc");
            Assert.Equal("Please enter a valid amount to buy.", Phone.LastMessage());
            Trade("9.99");
            Assert.Equal("The minimum trade is $10.00.", Phone.LastMessage());
            Trade("100000.01");
            Assert.Equal("You do not have enough cash for this amount.", Phone.LastMessage());
            Assert.IsType<Buy>(Phone.Page);
            Assert.Equal("$100,000.00", Text("totalValueText"));
        }

        [Fact]
        public void CurrencyRatesAndRowQuarters()
        {
            Phone.Start();
            string name = Phone.CreateAccount();
            // A currency quoted without a price gets no row (no infinite rate).
            StockGameServer.MarketQuote taiwan = StockGameServer.MarketData.Find("TWD=X");
            double price = taiwan.Price;
            taiwan.Price = 0;
            try
            {
                Device.Select(Phone.Find<Pivot>("mainPivot"), 5);
                Phone.Idle();
            }
            finally
            {
                taiwan.Price = price;
            }
            List<CurrencyItem> rows = Phone.Find<ListBox>("currencyList").Items.Cast<CurrencyItem>().ToList();
            Assert.DoesNotContain(rows, r => r.Currency == "TWD");
            CurrencyItem gbp = rows.Single(r => r.Currency == "GBP");
            // GBP=X 0.7905, EUR=X 0.9254, JPY=X 150.21 units per dollar
            Assert.Equal(new[] { "1.265", "1.171", "190.019" }, new[] { gbp.InDollar, gbp.InEuro, gbp.InYen });

            TapRow("currencyList", rows.IndexOf(gbp), 10);
            Assert.IsType<Buy>(Phone.Page);
            Assert.Equal("British pound", Text("stockNameText"));
            Assert.Equal("GBP", Text("symbolText"));
            Trade("100");
            Assert.IsType<GamePages>(Phone.Page);
            Assert.Equal(100000 - 79.05, new StockGameServer.TheStockGameService().Stocks(name).Cash, 2);
            TapRow("currencyList", rows.IndexOf(gbp), 300);
            Assert.EndsWith("/Watch.xaml", Device.Navigations.Last());
        }
    }
}
