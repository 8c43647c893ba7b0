/*
 * Fills in price, change and percentage for a list of TinyStock entries, fetching one symbol at a
 * time over HTTP. Begin stores the list and callback and starts at index 0. ProcessNext skips
 * symbols already seen, copying their earlier values, then starts an asynchronous WebClient
 * download for the current entry. The completion handler advances the index, extracts the figures
 * with regexes built from resource patterns, and calls ProcessNext again, so the chain runs until
 * the index passes the end. At the end the callback receives the list. A download error or parse
 * exception makes it receive null, and the chain stops.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using TheStockGame.TheStockGameServiceReference;
using Properties = TheStockGame.Properties;


internal sealed class StockQuoteFetcher
{
    /// <summary>
    /// The caller's list, updated in place entry by entry and handed to the callback at the end.
    /// </summary>
    List<TinyStock> stockList;
    /// <summary>
    /// Index of the entry being fetched. Duplicate skipping and the download handler advance it.
    /// </summary>
    int stockWebCallNumber;
    /// <summary>
    /// Invoked once at the end with the list, or with null on a download error or parse failure.
    /// </summary>
    TinyStockListReadyCallback delegateFinish;

    public StockQuoteFetcher()
    {
    }

    public List<TinyStock> GetStocks()
    {
        return stockList;
    }

    public void SetStocks(List<TinyStock> value)
    {
        stockList = value;
    }

    public int GetIndex()
    {
        return stockWebCallNumber;
    }

    public void SetIndex(int value)
    {
        stockWebCallNumber = value;
    }

    public TinyStockListReadyCallback GetCallback()
    {
        return delegateFinish;
    }

    public void SetCallback(TinyStockListReadyCallback value)
    {
        delegateFinish = value;
    }

    /// <summary>
    /// Download the quotes for the given <paramref name="listOfSymbolsToDownload"/>, one symbol after the other.
    /// </summary>
    /// <param name="listOfSymbolsToDownload">The list of stocks to update</param>
    /// <param name="callBackFinish">Callback function activated with the updated list, or with null on failure</param>
    /// <returns>The list when there is nothing left to download, otherwise null.</returns>
    public List<TinyStock> Begin(List<TinyStock> listOfSymbolsToDownload, TinyStockListReadyCallback callBackFinish)
    {
        SetStocks(listOfSymbolsToDownload);
        SetCallback(callBackFinish);

        // An empty list completes at once: the callback fires synchronously and the list is also
        // returned.
        if (GetStocks().Count == 0)
        {
            GetCallback()(GetStocks());
            return GetStocks();
        }

        SetIndex(0);
        return ProcessNext();
    }

    /// <summary>
    /// Download the quote of the current stock. Stocks whose symbol appeared earlier in the list take the earlier values.
    /// </summary>
    /// <returns>The list when all stocks are done, otherwise null.</returns>
    public List<TinyStock> ProcessNext()
    {
        // Past the last entry: the callback fires and the list is returned, so a synchronous
        // finish returns non-null.
        if (GetIndex() >= GetStocks().Count)
        {
            GetCallback()(GetStocks());
            return GetStocks();
        }

        // Repeats until the current symbol has no earlier match. With symbols [A, B, A] at index
        // 2, entry 0 matches, its values are copied, and the index becomes 3, which ends the
        // chain.
        bool isDuplicate = true;
        while (isDuplicate)
        {
            isDuplicate = false;
            for (int i = 0; i < GetIndex(); i++)
            {
                TinyStock current = GetStocks()[GetIndex()];
                TinyStock earlier = GetStocks()[i];
                if (current.Symbol == earlier.Symbol)
                {
                    // Earlier entries have already been processed, so their values are the
                    // downloaded ones, or left unchanged if that page matched nothing.
                    current.Price = earlier.Price;
                    current.Change = earlier.Change;
                    current.PercentChange = earlier.PercentChange;
                    SetIndex(GetIndex() + 1);
                    if (GetIndex() >= GetStocks().Count)
                    {
                        GetCallback()(GetStocks());
                        return GetStocks();
                    }
                    isDuplicate = true;
                    break;
                }
            }
        }

        try
        {
            // The URL is the resource prefix followed by the symbol with the currency prefix
            // removed and whitespace trimmed.
            string url = Properties.Resources.UrlForDownload + GetStocks()[GetIndex()].Symbol.Replace
                (Properties.Resources.CurrencyNameStartsWith, string.Empty).Trim();

            // A new WebClient is created each step. The result arrives in the handler later, so
            // this call returns null.
            WebClient webClient = new WebClient();

            webClient.DownloadStringCompleted += new DownloadStringCompletedEventHandler(StockQuote_DownloadFinshed);
            webClient.DownloadStringAsync(new Uri(url));
        }
        catch (Exception exception)
        {
            // Failures building or starting the request are logged and rethrown to the caller; the
            // callback is not invoked.
            LogWriter.Log(exception.ToString());
            throw;
        }

        return null;
    }

    /// <summary>
    /// Update the current stock with the price, change and percentage found in the downloaded page, then go on with the next one.
    /// </summary>
    private void StockQuote_DownloadFinshed(object sender, DownloadStringCompletedEventArgs e)
    {
        // On a download error the callback gets null and the index is not advanced, so nothing
        // further is fetched.
        if (e.Error != null)
        {
            GetCallback()(null);
            return;
        }

        try
        {
            TinyStock stock = GetStocks()[GetIndex()];

            string result = e.Result.ToString();

            List<TinyStock> stockList = GetStocks();
            int currentIndex = GetIndex();
            // The index is advanced before parsing, so the ProcessNext call at the end moves to
            // the next entry.
            SetIndex(currentIndex + 1);
            string symbol = stockList[currentIndex].Symbol.Replace(Properties.Resources.CurrencyNameStartsWith, string.Empty).Trim();
            // The symbol is regex-escaped, so characters such as dots in it match literally in the
            // price-row pattern.
            string priceRow = string.Format(Properties.Resources.SearchingForPriceColumn, Regex.Escape(symbol));

            Regex regExPrice = new Regex(priceRow + Properties.Resources.PatternForSearchingPrice, RegexOptions.IgnoreCase);
            MatchCollection matchCollection = regExPrice.Matches(result);

            string priceText = String.Empty;
            string changeText = String.Empty;
            // Without a match the stock keeps its previous Price, and priceText stays empty for
            // the patterns built after it.
            if (matchCollection.Count > 0)
            {
                priceText = matchCollection[0].Groups[1].ToString();
                stock.Price = NumberParser.ParsePrice(priceText, Palette.fixedNumberFormat);
            }

            // The change pattern is anchored on the row and the exact price text found above, so
            // it matches the figure that follows that price.
            Regex regExPriceAbove = new Regex(priceRow + Regex.Escape(priceText) + Properties.Resources.PatternForSearchingRaiseOrFall, RegexOptions.IgnoreCase);
            matchCollection = regExPriceAbove.Matches(result);

            if (matchCollection.Count > 0)
            {
                changeText = matchCollection[0].Groups[1].ToString();
                stock.Change = NumberParser.ParsePrice(changeText, Palette.fixedNumberFormat);
            }

            // The percentage pattern chains the row, price text and change text, so it finds the
            // percentage next to those same figures.
            string percentagePattern = priceRow + Regex.Escape(priceText) + Properties.Resources.PatternBetweenChangeAndPercentage + Regex.Escape(changeText) + Properties.Resources.PatternForSearchingPercentage;

            Regex regExPercentage = new Regex(percentagePattern, RegexOptions.IgnoreCase);
            matchCollection = regExPercentage.Matches(result);

            if (matchCollection.Count > 0)
            {
                string temp3 = matchCollection[0].Groups[1].ToString();

                // PercentChange is stored as text, with the sign string and the percent pattern
                // from resources removed and then trimmed.
                temp3 = temp3.Replace(Properties.Resources.ChangeSignToRemove, String.Empty);
                stock.PercentChange = temp3.Replace(Properties.Resources.PatternForSearchingPercent, String.Empty).Trim();
            }
        }
        catch (Exception)
        {
            // Any parsing failure reports null to the callback and stops the chain.
            GetCallback()(null);
            return;
        }

        // Starts the next download, or fires the callback when the list is finished.
        ProcessNext();
    }

} // StockQuoteFetcher
