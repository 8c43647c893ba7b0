// Replaces the outside market-data web services the app reads: the quote query (XML), the quote page of a
// commodity (HTML its patterns read), the symbol search (JSON) and the chart image (a blank PNG placeholder),
// each answered from MarketData for exactly what the request asks.
using System.Globalization;
using System.IO.Compression;
using System.Text.Json;
using System.Xml.Linq;

namespace StockGameServer
{
    public static class MarketDataEndpoints
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        public static void Map(WebApplication app)
        {
            app.MapGet("/quotes", (string q) => Results.Content(Quotes(q), "text/xml"));
            app.MapGet("/quotepage/{symbol}", (string symbol) =>
            {
                MarketQuote quote = MarketData.Find("|" + symbol);
                return quote == null ? Results.NotFound() : Results.Content(QuotePage(symbol, quote), "text/html");
            });
            app.MapGet("/search", (string q) => Results.Content(Search(q ?? string.Empty), "application/json"));
            app.MapGet("/chart", (string s) => MarketData.Find(s ?? string.Empty) == null ? Results.NotFound() : Results.Bytes(BlankPng(480, 300), "image/png"));
        }

        /// <summary>
        /// The quotes of the symbols of q ("AAPL","SAP.DE",...), one quote element per known symbol.
        /// </summary>
        public static string Quotes(string q)
        {
            XElement results = new XElement("results");
            foreach (string asked in (q ?? string.Empty).Split(','))
            {
                MarketQuote quote = MarketData.Find(asked.Trim().Trim('"'));
                if (quote == null)
                {
                    continue;
                }
                double low = Math.Min(quote.Price, quote.PreviousClose);
                double high = Math.Max(quote.Price, quote.PreviousClose);
                results.Add(new XElement("quote",
                    new XElement("Symbol", quote.Symbol),
                    new XElement("LastTradePriceOnly", Number(quote.Price)),
                    new XElement("Change", Number(quote.Change)),
                    new XElement("ChangeinPercent", quote.PercentChange.ToString("+0.00;-0.00;0.00", Invariant) + "%"),
                    new XElement("Name", quote.Name),
                    new XElement("StockExchange", quote.Exchange),
                    new XElement("Open", Number(quote.PreviousClose)),
                    new XElement("PreviousClose", Number(quote.PreviousClose)),
                    new XElement("AverageDailyVolume", quote.Volume.ToString(Invariant)),
                    new XElement("DaysLow", Number(low)),
                    new XElement("DaysHigh", Number(high)),
                    new XElement("YearLow", Number(Math.Min(low, quote.YearLow))),
                    new XElement("YearHigh", Number(Math.Max(high, quote.YearHigh)))));
            }
            return new XDocument(new XElement("query", results)).ToString();
        }

        /// <summary>
        /// The quote page of a commodity: one table row with its price, change and percent change.
        /// </summary>
        public static string QuotePage(string symbol, MarketQuote quote)
        {
            return "<!DOCTYPE html>\n<html>\n<head><title>" + symbol + " quote</title></head>\n<body>\n<h1>" + quote.Name + "</h1>\n"
                + "<table class=\"quote\">\n<tr><th>Symbol</th><th>Price</th><th>Change</th><th>% Change</th></tr>\n"
                + "<tr><td class=\"symbol\">" + symbol + "</td><td class=\"price\">" + Number(quote.Price) + "</td><td class=\"change\">"
                + Number(quote.Change) + "</td><td class=\"percent\">" + quote.PercentChange.ToString("+0.00;-0.00;0.00", Invariant) + "%</td></tr>\n"
                + "</table>\n</body>\n</html>\n";
        }

        /// <summary>
        /// The symbols whose symbol or name contains the text.
        /// </summary>
        public static string Search(string text)
        {
            var found = MarketData.Quotes
                .Where(m => m.Kind != "commodity" && (m.Symbol.Contains(text, StringComparison.OrdinalIgnoreCase) || m.Name.Contains(text, StringComparison.OrdinalIgnoreCase)))
                .Select(m => new { symbol = m.Symbol, name = m.Name, exchDisp = m.Exchange });
            return JsonSerializer.Serialize(new { ResultSet = new { Query = text, Result = found } });
        }

        private static string Number(double value)
        {
            return value.ToString("0.00##", Invariant);
        }

        /// <summary>
        /// A white PNG image of the given size (8-bit grayscale).
        /// </summary>
        public static byte[] BlankPng(int width, int height)
        {
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            byte[] header = new byte[13];
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(header, width);
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(header.AsSpan(4), height);
            header[8] = 8;
            WriteChunk(png, "IHDR", header);
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                byte[] row = Enumerable.Repeat((byte)255, width + 1).ToArray();
                row[0] = 0;
                for (int y = 0; y < height; y++)
                {
                    zlib.Write(row);
                }
            }
            WriteChunk(png, "IDAT", pixels.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static void WriteChunk(Stream png, string type, byte[] data)
        {
            byte[] typeAndData = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            byte[] number = new byte[4];
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(number, data.Length);
            png.Write(number);
            png.Write(typeAndData);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in typeAndData)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            System.Buffers.Binary.BinaryPrimitives.WriteUInt32BigEndian(number, ~crc);
            png.Write(number);
        }
    }
}
