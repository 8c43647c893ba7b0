using System.Windows.Controls;
using WindowsPhone;
using Xunit;
using Xunit.Abstractions;

namespace TheStockGame.Tests
{
    [Collection("app")]
    public sealed class TradeTests
    {
        private readonly ITestOutputHelper output;
        public TradeTests(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void DebugForeign()
        {
            Phone.Start();
            Phone.CreateAccount();
            Device.Select(Phone.Find<Microsoft.Phone.Controls.Pivot>("mainPivot"), 1);
            Phone.Idle();
            Phone.Type("searchBox", "SAP.DE");
            Device.Tap(Phone.Find<Button>("searchButton"), 10);
            Phone.Idle();
            ListBox list = Phone.Find<ListBox>("stocksList");
            Device.Select(list, 0);
            Device.Tap(list, 10);
            Phone.Idle();
            output.WriteLine("sel conv " + Buy.GetSelectedStock().CurrencyConversion + " price " + Buy.GetSelectedStock().Price);
            output.WriteLine("cache " + (StockQuoteLoader.GetConversionCache() == null ? "null" : string.Join(",", StockQuoteLoader.GetConversionCache().Keys)));
            Phone.Type("quantityBox", "5");
            Phone.Click("confirmButton");
            output.WriteLine("sel conv " + Buy.GetSelectedStock().CurrencyConversion + " price " + Buy.GetSelectedStock().Price);
            foreach (string l in Device.Log) output.WriteLine(l);
        }
    }
}
