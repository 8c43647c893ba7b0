using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using TheStockGame;
using TheStockGame.Utilities;

/// <summary>
/// Common helpers for the pages, the tiles and the price display.
/// </summary>
public static class AppUtilities
{
    private static System.Windows.Media.SolidColorBrush lightTheme;

    private static string applicationVersion = string.Empty;

    /// <summary>
    /// Displays a warning if an exception exists.
    /// </summary>
    /// <param name="exception">The exception that contains what you want to warn about.</param>
    public static void ShowErrorReport(Exception exception)
    {
        if (exception != null)
        {
            MessageBoxResult result = MessageBox.Show(LocalizedStrings.GetExceptionBody(), LocalizedStrings.GetExceptionTitle(), MessageBoxButton.OKCancel);
            if (result == MessageBoxResult.OK)
            {
                EmailComposeTask task = new EmailComposeTask();
                task.To = StringTable.Get(909574254);
                task.Subject = StringTable.Get(909574177);
                string body = LocalizedStrings.Player() + StringTable.Get(909584289) + AppSettings.GetCurrentUser().Name + StringTable.Get(909587376);
                body += LocalizedStrings.GetExceptionSubtitle() + LocalizedStrings.Space() + GetAppVersion() + StringTable.Get(909587376);
                body += exception.ToString() + StringTable.Get(909587376);
                task.Body = body;
                task.Show();
            }
        }
    }

    /// <summary>
    /// Gets the currently running page.
    /// </summary>
    /// <param name="basePage">The currently running page.</param>
    /// <param name="progressBar">The progress bar on the current page (if one exists).</param>
    private static void GetCurrentPageAndProgressBar(out PhoneApplicationPage basePage, out ProgressBar progressBar)
    {
        progressBar = null;

        basePage = (Application.Current as App).GetRootFrame().Content as PhoneApplicationPage;
        if (basePage == null)
        {
            return;
        }

        // Find the parent control that contains the ProgressBar
        var panel = basePage.FindName(StringTable.Get(909586662)) as Panel;
        if (panel == null)
        {
            throw new InvalidPageException(StringTable.Get(909574344));
        }

        progressBar = FindProgressBar(panel);
    }

    /// <summary>
    /// Set IsIndeterminate=true for the first progress bar found on the page.
    /// </summary>
    public static void ShowBusyIndicator()
    {
        ProgressBar progressBar;
        PhoneApplicationPage currentPage;

        AppUtilities.GetCurrentPageAndProgressBar(out currentPage, out progressBar);
        if (progressBar != null)
        {
            progressBar.IsIndeterminate = true;
            progressBar.Visibility = Visibility.Visible;
        }

        if (currentPage != null)
        {
            currentPage.IsHitTestVisible = false;
            if (currentPage.ApplicationBar != null)
            {
                currentPage.ApplicationBar.IsMenuEnabled = false;
                currentPage.ApplicationBar.IsVisible = false;
            }
        }
    }

    /// <summary>
    /// Set IsIndeterminate=false for the first progress bar found on the page.
    /// </summary>
    public static void HideBusyIndicator()
    {
        ProgressBar progressBar;
        PhoneApplicationPage currentPage;

        AppUtilities.GetCurrentPageAndProgressBar(out currentPage, out progressBar);
        if (progressBar != null)
        {
            progressBar.IsIndeterminate = false;
            progressBar.Visibility = Visibility.Collapsed;
        }

        if (currentPage != null)
        {
            currentPage.IsHitTestVisible = true;
            if (currentPage.ApplicationBar != null)
            {
                currentPage.ApplicationBar.IsMenuEnabled = true;
                currentPage.ApplicationBar.IsVisible = true;
            }
        }
    }

    /// <summary>
    /// Get whether this progress is indeterminate.
    /// </summary>
    /// <returns>True if it is indeterminate.</returns>
    public static bool IsBusyIndicatorShown()
    {
        ProgressBar progressBar;
        PhoneApplicationPage currentPage;

        AppUtilities.GetCurrentPageAndProgressBar(out currentPage, out progressBar);
        if (progressBar == null)
        {
            return false;
        }

        return progressBar.IsIndeterminate;
    }

    /// <summary>
    /// Searches for a progress bar among the children of the given panel.
    /// </summary>
    /// <param name="panel">The panel to search.</param>
    /// <returns>A proress bar if one was found.</returns>
    private static ProgressBar FindProgressBar(Panel panel)
    {
        panel.FindName(StringTable.Get(909574374));
        for (int i = 0; i < panel.Children.Count; i++)
        {
            var currentProgressBar = panel.Children[i] as ProgressBar;
            if (panel.Children[i] is ProgressBar)
            {
                return currentProgressBar;
            }
        }

        return null;
    }

    /// <summary>
    /// Adds a progress bar to the passed panel if one does not exits.
    /// </summary>
    /// <param name="panel">The panel to add to.</param>
    /// <param name="height">Where to put the progress bar.</param>
    public static void AddProgressBar(Panel panel, int height)
    {
        // Check if the bar already exists
        ProgressBar progress;
        PhoneApplicationPage basePage;
        AppUtilities.GetCurrentPageAndProgressBar(out basePage, out progress);
        if (progress != null)
        {
            return;
        }

        var style = (Style)Application.Current.Resources[StringTable.Get(909574292)];
        if (style == null)
        {
            throw new InvalidOperationException(StringTable.Get(909574329));
        }

        var myProgressBar = new ProgressBar();
        myProgressBar.IsIndeterminate = true;
        myProgressBar.Style = style;
        myProgressBar.Margin = new Thickness(0, height, 0, 0);
        myProgressBar.Name = StringTable.Get(909574374);

        progress = myProgressBar;

        // Hide the progress bar on load, only show if wanted
        if (panel != null)
        {
            panel.Children.Add(progress);
        }
        
        HideBusyIndicator();
    }

    /// <summary>
    /// Updates the live tile.
    /// </summary>
    /// <param name="firstRow">The value to display.</param>
    public static void UpdateLiveTile(double firstRow)
    {
        PhoneApplicationPage currentPage;
        ProgressBar progressBar;
        GetCurrentPageAndProgressBar(out currentPage, out progressBar);

        var tile = Microsoft.Phone.Shell.ShellTile.ActiveTiles.First();
        if (tile == null)
        {
            return;
        }

        if (firstRow == double.MinValue)
        {
            try
            {
                firstRow = NumberParser.ParseDouble(GamePages.Instance().cashValueText.Text, null) + NumberParser.ParseDouble(GamePages.Instance().cashTitleText.Text, null);
            }
            catch (Exception)
            {
                firstRow = 0.0;
            }
        }

        string title = AppSettings.GetNotificationsEnabled() ? FormatPriceText(firstRow) : LocalizedStrings.AppName();

        StandardTileData pageData = new StandardTileData()
        {
            Title = title,
            Count = AppSettings.GetPendingWatchers().Count,
            BackTitle = AppSettings.GetNotificationsEnabled() ? title : string.Empty,
            BackContent = AppSettings.GetNotificationsEnabled() ? LocalizedStrings.AppName() + StringTable.Get(909587376) + LocalizedStrings.Player() + StringTable.Get(909575000) + AppSettings.GetCurrentUser().Name : string.Empty
        };

        tile.Update(pageData);
    }

    /// <summary>
    /// Gets the money string.
    /// </summary>
    /// <param name="value">The amount of money to get the string for.</param>
    /// <returns>The string representation of the currency with the right amount of decimals.</returns>
    public static string FormatPriceText(double value)
    {
        return FormatPriceWithSymbol(value, string.Empty);
    }

    /// <summary>
    /// Gets the money string.
    /// </summary>
    /// <param name="value">The amount of money to get the string for.</param>
    /// <param name="currencySymbol">The currency symbol to use.</param>
    /// <returns>The string representation of the currency with the right amount of decimals.</returns>
    public static string FormatPriceWithSymbol(double value, string currencySymbol)
    {
        return FormatPriceFull(value, currencySymbol, false, StringTable.Get(909586869));
    }

    /// <summary>
    /// Gets the money string.
    /// </summary>
    /// <param name="value">The amount of money to get the string for.</param>
    /// <param name="floatingPoint">Flag denoting whether this is floating point data. (If the value is in limbo we need the change only to be up to the decimal point).</param>
    /// <returns>The string representation of the currency with the right amount of decimals.</returns>
    public static string FormatPriceWithFlag(double value, bool floatingPoint)
    {
        return FormatPriceFull(value, string.Empty, floatingPoint, StringTable.Get(909586869));
    }

    /// <summary>
    /// Gets the money string.
    /// </summary>
    /// <param name="value">The value to convert to a monetary value.</param>
    /// <param name="currencySymbol">The currency symbol to use.</param>
    /// <param name="floatingPoint">Flag denoting whether to use the floating point symbol.</param>
    /// <param name="floatingPointSymbol">The floating Point Symbol.</param>
    /// <returns>The string representation of the currency with the right amount of decimals.</returns>
    public static string FormatPriceFull(double value, string currencySymbol, bool floatingPoint, string floatingPointSymbol)
    {
        string moneyString = string.Empty;
        try
        {
            if ((value > 0.000000001) && !floatingPoint)
            {
                if (value < 0.0001)
                {
                    floatingPointSymbol = StringTable.Get(909574977);
                }
                else if (value < 0.001)
                {
                    floatingPointSymbol = StringTable.Get(909574990);
                }
                else if (value < 0.01)
                {
                    floatingPointSymbol = StringTable.Get(909586823);
                }
                else if (value < 0.1)
                {
                    floatingPointSymbol = StringTable.Get(909575031);
                }
            }

            moneyString = value.ToString(floatingPointSymbol, Palette.currentCulture).Trim();

            string symbol = (currencySymbol == string.Empty) ? StringTable.Get(909586859) : currencySymbol;
            int positivePattern = string.IsNullOrEmpty(symbol) || symbol == StringTable.Get(909586859) ? Palette.fixedNumberFormat.CurrencyPositivePattern : Palette.currentNumberFormat.CurrencyPositivePattern;
            switch (positivePattern)
            {
                ////$1 	The currency symbol precedes the number.
                ////$ 1 	The currency symbol and number are separated by a space.
                ////1$ 	The number precedes the currency symbol.
                ////1 $ 	The number and currency symbol are separated by a space.
                case 0:
                    moneyString = symbol + moneyString;
                    break;
                case 1:
                    moneyString = moneyString + symbol;
                    break;
                case 2:
                    moneyString = symbol + LocalizedStrings.Space() + moneyString;
                    break;
                case 3:
                    moneyString = moneyString + LocalizedStrings.Space() + symbol;
                    break;
                default:
                    throw new InvalidPageException(StringTable.Get(909575036));
            }
        }
        catch (FormatException)
        {
        }

        return moneyString;
    }

    /// <summary>
    /// Gets the color theme for the application.
    /// </summary>
    /// <returns>The light theme if the background is white, the dark theme otherwise.</returns>
    public static ColorTheme GetColorTheme()
    {
        if (lightTheme == null)
        {
            lightTheme = Application.Current.Resources[StringTable.Get(909574916)] as System.Windows.Media.SolidColorBrush;
        }

        ////White
        if (lightTheme.Color == Palette.whiteColor)
        {
            return ColorTheme.Light;
        }
        
        ////Black
        if (lightTheme.Color == Palette.blackColor)
        {
            return ColorTheme.Dark;
        }

        return ColorTheme.Dark;
    }

    public static ColorTheme GetTheme() { return GetColorTheme(); }

    public static ColorTheme CurrentTheme() { return GetColorTheme(); }

    /// <summary>
    /// Gets the probably english version of a translated string.
    /// </summary>
    /// <param name="languageString">The full language string to break down.</param>
    /// <returns>The probably english version of the language string.</returns>
    public static string ChooseLocalizedText(string languageString)
    {
        string[] splitValues = languageString.Split('|');
        if (splitValues.Length < 2)
        {
            return languageString;
        }

        string probablyEnglishValue = Palette.currentCulture.TwoLetterISOLanguageName == StringTable.Get(909574947) ? splitValues[1].Trim() : splitValues[0].Trim();

        return probablyEnglishValue;
    }

    /// <summary>
    /// Create a periodic agent and register it with the phone
    /// </summary>
    public static void ScheduleWatcherTask()
    {
        try
        {
            var result = Microsoft.Phone.Scheduler.ScheduledActionService.Find(StringTable.Get(909574952));
            var info = result as Microsoft.Phone.Scheduler.PeriodicTask;
            if (info != null)
            {
                RemoveAgent(StringTable.Get(909574952));
            }
        }
        catch (Exception)
        {
        }

        if (AppSettings.GetWatchers().Count == 0)
        {
            ////Don't add the agent, save power.
            return;
        }

        try
        {
            // Create the task and new periodic agent
            Microsoft.Phone.Scheduler.PeriodicTask periodicTask = new Microsoft.Phone.Scheduler.PeriodicTask(StringTable.Get(909574952));

            // The description is required
            periodicTask.Description = StringTable.Get(909574952);

            // Place the call to Add.
            Microsoft.Phone.Scheduler.ScheduledActionService.Add(periodicTask);
        }
        catch (InvalidOperationException exception)
        {
            if (exception.Message.Contains(StringTable.Get(909575110)))
            {
                MessageBox.Show(LocalizedStrings.GetAgentLimitMessage());
            }
        }
        catch (System.ArgumentOutOfRangeException)
        {
            // No user action required.
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Remove background agent
    /// </summary>
    /// <param name="taskName">The task to remove.</param>
    private static void RemoveAgent(string taskName)
    {
        try
        {
            Microsoft.Phone.Scheduler.ScheduledActionService.Remove(taskName);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Gets the application version.
    /// </summary>
    /// <returns>The application version.</returns>
    public static string GetAppVersion()
    {
        if (applicationVersion == string.Empty)
        {
            applicationVersion = StringTable.Get(909575150);

            object[] attributes = System.Reflection.Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), true);

            if (attributes != null && attributes[0] != null)
            {
                applicationVersion = (attributes[0] as System.Reflection.AssemblyFileVersionAttribute).Version;
            }
        }

        return applicationVersion;
    }

    /// <summary>
    /// Gets the message for our watcher.
    /// </summary>
    /// <param name="watcherData">The watcher to get the message for.</param>
    /// <param name="includeDate">Flag denoting if we want to include the date of the action.</param>
    /// <returns>The message for our watcher.</returns>
    public static string BuildWatcherMessage(StockWatch.WatcherData watcherData, bool includeDate)
    {
        string appDescription = LocalizedStrings.GetPriceAlertFormat();
        string tagline = string.Empty;
        double money = 0.0;
        if (watcherData.PriceGoalUp > 0 && watcherData.PriceNow + 0.000000001 >= watcherData.PriceGoalUp)
        {
            tagline = LocalizedStrings.GetRisingText();
            money = watcherData.PriceGoalUp;
        }
        else if (watcherData.PriceGoalDown > 0 && watcherData.PriceNow - 0.000000001 <= watcherData.PriceGoalDown)
        {
            tagline = LocalizedStrings.GetFallingText();
            money = watcherData.PriceGoalDown;
        }
        else
        {
            return null;
        }

        bool floatingPoint = false;
        string floatingPointSymbol = StringTable.Get(909586869);
        if (NumberParser.IsCurrency(watcherData.Symbol))
        {
            floatingPoint = true;
            floatingPointSymbol = StringTable.Get(909586823);
        }

        SymbolKind symbolKind = NumberParser.GetSymbolKind(watcherData.Symbol);
        string currencySymbol = CurrencyRegistry.GetCurrencySymbol(watcherData.Symbol);

        string priceText = AppUtilities.FormatPriceFull(money, currencySymbol, floatingPoint, floatingPointSymbol);
        string strippedSymbol = watcherData.Symbol.Replace(StringTable.Get(909586900), string.Empty);
        if (symbolKind == SymbolKind.System)
        {
            strippedSymbol = LocalizedStrings.Market() + StringTable.Get(909582986) + ChooseLocalizedText(watcherData.Market).ToLower();
        }

        string assetString = string.Empty;
        if (includeDate)
        {
            assetString += watcherData.DateTime + StringTable.Get(909586735);
        }

        assetString += ChooseLocalizedText(watcherData.Name) + StringTable.Get(909575064) + strippedSymbol + StringTable.Get(909575041) + string.Format(appDescription, tagline, priceText);

        return assetString;
    }

    /// <summary>
    /// Gets the owned stock from the account document.
    /// </summary>
    /// <param name="symbol">The symbol to look for.</param>
    /// <returns>The stock in the account document.</returns>
    public static StockItem FindStockInAccount(string symbol)
    {
        StocksInAccountCollection holdings = GamePages.Instance().GetAccountStocksSource();
        for (int i = 0; i < holdings.Count; i++)
        {
            StockItem stock = holdings[i];
            if (stock.Symbol == symbol)
            {
                return stock;
            }
        }

        return null;
    }

    /// <summary>
    /// Update the tile(s) displayed on the start screen.
    /// </summary>
    public static void RefreshTileStatus()
    {
        var tile = Microsoft.Phone.Shell.ShellTile.ActiveTiles.First();
        if (tile == null)
        {
            return;
        }

        StandardTileData pageData = new StandardTileData()
        {
            Count = WatchSettings.WatcherNotified.Count,
            BackBackgroundImage = new Uri(StringTable.Get(909575054), UriKind.Relative)
        };

        tile.Update(pageData);

        string uriString = AppSettings.GetPendingWatchers().Count > 0 ? StringTable.Get(909585515) : StringTable.Get(909585485);
        GamePages.Instance().infoButton.IconUri = new Uri(uriString, UriKind.Relative);
    }
}
