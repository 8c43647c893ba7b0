using System.Collections.Generic;

/// <summary>
/// The strings of the app that are not shown to the player as texts: view paths, page uris,
/// element names, service operation names, formats, market-data names and the currency registry.
/// </summary>
public static class StringTable
{
    #region Named Strings

    public const string DefaultException_Earnings = "The page is not valid.";

    public const string DefaultValue = "-";

    public const string ToUSDollar = "USD";

    public const string US = "$";

    public const string EURUSD = "EUR";

    public const string USDJPY = "JPY";

    // icons of the currency rows (light icons on the dark theme)
    public const string Icons_Buy_DarkTheme = "/Images/quickbuy-white.png";

    public const string Icons_Buy_BrightTheme = "/Images/quickbuy-black.png";

    public const string Icons_Sell_BrightTheme = "/Images/quicksell-white.png";

    public const string Icons_Sell_DarkTheme = "/Images/quicksell-black.png";

    public const string Icons_Chart_BrightTheme = "/Images/chart-silhouette-white.png";

    public const string Icons_Chart_DarkTheme = "/Images/chart-silhouette-black.png";

    public const string Toggle_Up_On_DarkTheme = "/Images/watch-on-white.png";

    public const string Toggle_Up_On_BrightTheme = "/Images/watch-on-black.png";

    public const string Toggle_Up_Off_DarkTheme = "/Images/watch-off-white.png";

    public const string Toggle_Up_Off_BrightTheme = "/Images/watch-off-black.png";

    // property names raised by CurrencyItem
    public const string Misc_WatchIcon = "WatchIcon";

    public const string Misc_IconSellVisible = "IconSellVisible";

    #endregion

    #region Table

    private static readonly Dictionary<int, string> Table = new Dictionary<int, string>
    {
        // views loaded by LoadComponent
        { 909575751, "/TheStockGame;component/App.xaml" },
        { 909586335, "/TheStockGame;component/About.xaml" },
        { 909584763, "/TheStockGame;component/IndexStocks.xaml" },

        // page uris and their query-string keys and values
        { 909586457, "/GamePages.xaml" },
        { 909585697, "returnindex" },
        { 909585811, "/Buy.xaml?Sell=false" },
        { 909585801, "/Buy.xaml?Sell=true" },
        { 909583695, "/Buy.xaml?Sell=" },
        { 909583724, "false" },
        { 909583719, "true" },
        { 909583463, "Sell" },
        { 909583377, "true" },
        { 909586470, "/IndexStocks.xaml" },
        { 909586504, "/IndexStocks.xaml?StockSymbol=" },
        { 909587944, "StockSymbol" },
        { 909583944, "FromWatch" },
        { 909583637, "/Watch.xaml" },
        { 909586483, "/LookAt.xaml" },
        { 909585917, "/Info.xaml" },
        { 909583385, "/Info.xaml" },
        { 909585867, "/CreateUser.xaml" },
        { 909583704, "/Settings.xaml" },
        { 909585873, "/SetEMail.xaml" },
        { 909585298, "/About.xaml" },

        // element names looked up by FindName
        { 909586662, "ContentGrid" },
        { 909586564, "VersionText" },
        { 909586623, "DescriptionText" },
        { 909586340, "InfoList" },
        { 909584645, "ViewPivot" },
        { 909584703, "PeriodLabel" },
        { 909587266, "HeaderText" },
        { 909584687, "ChartImage" },
        { 909584860, "ChartStatus" },
        { 909584845, "IndexNameText" },
        { 909589560, "PriceLabel" },
        { 909584893, "PriceText" },
        { 909584163, "ChangeLabel" },
        { 909584256, "ConvertedPriceText" },
        { 909584790, "ChangeText" },
        { 909589822, "PreviousCloseLabel" },
        { 909584772, "PercentChangeText" },
        { 909589163, "DayLowLabel" },
        { 909584827, "OpenText" },
        { 909589897, "DayHighLabel" },
        { 909584811, "PreviousCloseText" },
        { 909587075, "AverageVolumeLabel" },
        { 909584448, "AverageVolumeText" },
        { 909588322, "YearLowLabel" },
        { 909584482, "DayLowText" },
        { 909588339, "YearHighLabel" },
        { 909584401, "DayHighText" },
        { 909583216, "MarketLabel" },
        { 909584389, "YearLowText" },
        { 909583169, "MarketText" },
        { 909584440, "YearHighText" },
        { 909584428, "TitleText" },
        { 909584600, "RangeLabelOne" },
        { 909587237, "RangeLabelTwo" },
        { 909584588, "RangeLabelThree" },
        { 909584614, "RangeLabelFour" },
        { 909584537, "StockList" },

        // operations of the game service
        { 909581569, "ServerInfo" },
        { 909581622, "DummyStockDataYahoo" },
        { 909581612, "IsServerAvailable" },
        { 909581764, "Available" },
        { 909584958, "CreateNewUser" },
        { 909581812, "CreateNewUserEMail" },
        { 909588232, "DeleteUser" },
        { 909581805, "CheckUserNameExists" },
        { 909581707, "CheckUser" },
        { 909581755, "PriceAndCurrencyFactor" },
        { 909588496, "LeaderBoard" },
        { 909581396, "Rank" },
        { 909590058, "Stocks" },
        { 909587750, "Cash" },
        { 909587837, "Buy" },
        { 909581379, "BuyLong" },
        { 909581389, "BuyCommodity" },
        { 909590306, "Sell" },
        { 909581408, "SellCommodity" },
        { 909581332, "History" },
        { 909588969, "Info" },
        { 909581318, "PasswortRecovery" },
        { 909590503, "SetEMail" },
        { 909581369, "GetEMail" },
        { 909581352, "Stocks4Index" },
        { 909581535, "IndexList" },
        { 909587472, "Commodities" },
        { 909581519, "Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieContainerBindingElement." },

        // quote query and its XML answer
        { 909585938, "http://localhost:5081/quotes?q={0}" },
        { 909586046, "\"" },
        { 909586020, "," },
        { 909586523, "." },
        { 909586111, "results" },
        { 909585782, "quote" },
        { 909585762, "LastTradePriceOnly" },
        { 909586089, "LastTradePriceOnly" },
        { 909586754, "Change" },
        { 909586767, "ChangeinPercent" },
        { 909578583, "N/A" },
        { 909583992, "=X" },
        { 909586900, "=X" },
        { 909586011, "USD" },
        { 909585691, "The value received from the quote service is out of range." },
        { 909578589, "Last symbol: " },
        { 909578610, "Stock: " },

        // symbol search and its JSON answer
        { 909574713, "http://localhost:5081/search?q=" },
        { 909574863, "&format=json" },
        { 909574760, "ResultSet.Result" },
        { 909585093, "symbol" },
        { 909574659, "name" },
        { 909574670, "exchDisp" },
        { 909587384, "\"" },

        // chart image and its periods
        { 909583980, "http://localhost:5081/chart?p=" },
        { 909584098, "1d&s=" },
        { 909584105, "5d&s=" },
        { 909584020, "3m&s=" },
        { 909584000, "6m&s=" },
        { 909584012, "1y&s=" },
        { 909584056, "2y&s=" },
        { 909584036, "5y&s=" },
        { 909584720, "my&s=" },

        // number and date formats, currency signs and culture names
        { 909586869, "N2" },
        { 909575031, "N3" },
        { 909586823, "N4" },
        { 909574990, "N5" },
        { 909574977, "N6" },
        { 909586828, "00" },
        { 909583473, "00 " },
        { 909583487, "d" },
        { 909586859, "$" },
        { 909580516, "€" },
        { 909580525, "£" },
        { 909580427, "¥" },
        { 909583113, "en-US" },
        { 909574947, "de" },

        // separators and line formats of the texts built by the pages
        { 909582986, " - " },
        { 909586735, ": " },
        { 909584289, ": " },
        { 909575000, ": " },
        { 909583957, ":" },
        { 909586787, "-" },
        { 909587376, "\n" },
        { 909586850, "\n\n" },
        { 909575064, " (" },
        { 909575041, "): " },
        { 909575506, "#" },
        { 909575512, " | " },
        { 909575548, "{0}{5}{1}{5}{2}{5}{3}{5}{4}" },
        { 909574790, "{0}{5}{1}{5}{2}{5}{3}{5}{4}" },

        // texts of the chart page
        { 909583938, "(USD):" },
        { 909583969, " / USD" },
        { 909584303, "Change" },

        // trade confirmations of the buy page
        { 909583536, "{0}\n{6} {1}\n{7} {2}\n{8} {3}\n{9} {4}\n{10} {5}" },
        { 909583610, "{0}\n{5} {1}\n{6} {2}\n{7} {3}\n{8} {4}" },
        { 909583400, "{0}\n{4} {1}\n{5} {2}\n{6} {3}" },
        { 909583374, "Your cash is not sufficient for this trade." },

        // icons of the application bars and the tile
        { 909583027, "/Images/appbar.refresh.rest.png" },
        { 909585412, "/Images/appbar.share.rest.png" },
        { 909585372, "/Images/appbar.about.rest.png" },
        { 909585515, "/Images/appbar.info.alert.png" },
        { 909585485, "/Images/appbar.info.rest.png" },
        { 909583755, "/Images/appbar.chart.rest.png" },
        { 909583782, "/Images/appbar.questionmark.rest.png" },
        { 909583926, "/Images/appbar.back.rest.png" },
        { 909584088, "/Images/appbar.next.rest.png" },
        { 909575054, "/Images/tile.back.png" },

        // resources, names and texts of the phone services
        { 909574292, "PerformanceProgressBar" },
        { 909574374, "BusyIndicator" },
        { 909574916, "PhoneBackgroundBrush" },
        { 909585831, "TheStockGameChannel" },
        { 909574952, "TheStockGameWatcher" },
        { 909575110, "BNS Error: The maximum number of ScheduledActions of this type have already been added." },
        { 909575150, "1.0.0.0" },
        { 909574254, "feedback@game-support.example" },
        { 909574177, "The Stock Game - Error Report" },
        { 909583151, "Tip:" },
        { 909583321, "Note:" },

        // error messages
        { 909574344, "The page has no LayoutGrid panel." },
        { 909574329, "The style PerformanceProgressBar is missing from the application resources." },
        { 909575036, "Unknown currency pattern." },
        { 909584732, "Unknown page orientation." },
        { 909581244, "The value must not be null." },
        { 909580889, "The number of prices does not match the number of stocks." },
        { 909580818, "The prices are not in the order of the stocks." },
        { 909580844, "More shares sold than owned." },

        // countries of the exchanges
        { 909578505, "USA" },
        { 909578445, "Argentina" },
        { 909578375, "Austria" },
        { 909579103, "Australia" },
        { 909579010, "Brazil" },
        { 909579222, "Canada" },
        { 909579151, "Chile" },
        { 909578819, "China" },
        { 909578813, "Denmark" },
        { 909578948, "France" },
        { 909578940, "Germany" },
        { 909579277, "Hong Kong" },
        { 909579463, "India" },
        { 909579435, "Indonesia" },
        { 909580131, "Israel" },
        { 909580081, "Italy" },
        { 909580231, "Mexico" },
        { 909580185, "Netherlands" },
        { 909579866, "New Zealand" },
        { 909579884, "Norway" },
        { 909579814, "Singapore" },
        { 909580027, "South Korea" },
        { 909579945, "Spain" },
        { 909580696, "Sweden" },
        { 909580708, "Switzerland" },
        { 909580415, "Taiwan" },
        { 909580503, "United Kingdom" },

        // exchange suffixes
        { 909578593, ".CBT" },
        { 909578536, ".CME" },
        { 909578741, ".NYB" },
        { 909578626, ".CMX" },
        { 909578669, ".NYM" },
        { 909578367, ".OB" },
        { 909578245, ".PK" },
        { 909578273, ".BA" },
        { 909578493, ".VI" },
        { 909578417, ".AX" },
        { 909579087, ".SA" },
        { 909579023, ".TO" },
        { 909579203, ".V" },
        { 909579239, ".SN" },
        { 909579195, ".SS" },
        { 909578831, ".SZ" },
        { 909578775, ".CO" },
        { 909578799, ".PA" },
        { 909578993, ".NX" },
        { 909578906, ".BE" },
        { 909578926, ".BM" },
        { 909579632, ".DU" },
        { 909579550, ".F" },
        { 909579558, ".HM" },
        { 909579721, ".HA" },
        { 909579664, ".MU" },
        { 909579706, ".SG" },
        { 909579331, ".DE" },
        { 909579364, ".HK" },
        { 909579325, ".BO" },
        { 909579507, ".NS" },
        { 909579392, ".JK" },
        { 909580123, ".TA" },
        { 909580140, ".MI" },
        { 909580093, ".MX" },
        { 909580272, ".AS" },
        { 909580175, ".NZ" },
        { 909579848, ".OL" },
        { 909579801, ".SI" },
        { 909579990, ".KS" },
        { 909580009, ".KQ" },
        { 909579904, ".BC" },
        { 909580629, ".BI" },
        { 909580671, ".MF" },
        { 909580554, ".MC" },
        { 909580585, ".MA" },
        { 909580787, ".ST" },
        { 909580677, ".SW" },
        { 909580378, ".TW" },
        { 909580392, ".TWO" },
        { 909580338, ".L" },

        // exchange names
        { 909578604, "Chicago Board of Trade" },
        { 909578711, "Chicago Mercantile Exchange" },
        { 909578720, "New York Board of Trade" },
        { 909578633, "New York Commodities Exchange" },
        { 909578328, "New York Mercantile Exchange" },
        { 909578341, "OTC Bulletin Board" },
        { 909578291, "Pink Sheets" },
        { 909578287, "Buenos Aires Stock Exchange" },
        { 909578475, "Vienna Stock Exchange" },
        { 909578431, "Australian Securities Exchange" },
        { 909579125, "BOVESPA Sao Paulo" },
        { 909579061, "Toronto Stock Exchange" },
        { 909579208, "TSX Venture Exchange" },
        { 909579245, "Santiago Stock Exchange" },
        { 909579169, "Shanghai Stock Exchange" },
        { 909578869, "Shenzhen Stock Exchange" },
        { 909578781, "Copenhagen Stock Exchange" },
        { 909578965, "Euronext Paris" },
        { 909579007, "Euronext" },
        { 909578880, "Berlin Stock Exchange" },
        { 909579604, "Bremen Stock Exchange" },
        { 909579646, "Dusseldorf Stock Exchange" },
        { 909579527, "Frankfurt Stock Exchange" },
        { 909579564, "Hamburg Stock Exchange" },
        { 909579767, "Hanover Stock Exchange" },
        { 909579678, "Munich Stock Exchange" },
        { 909579680, "Stuttgart Stock Exchange" },
        { 909579337, "XETRA" },
        { 909579282, "Hong Kong Stock Exchange" },
        { 909579307, "Bombay Stock Exchange" },
        { 909579513, "National Stock Exchange of India" },
        { 909579406, "Jakarta Stock Exchange" },
        { 909580097, "Tel Aviv Stock Exchange" },
        { 909580058, "Borsa Italiana Milan" },
        { 909580075, "Mexican Stock Exchange" },
        { 909580286, "Euronext Amsterdam" },
        { 909580213, "New Zealand Stock Exchange" },
        { 909579894, "Oslo Stock Exchange" },
        { 909579783, "Singapore Exchange" },
        { 909579996, "Korea Stock Exchange" },
        { 909579927, "KOSDAQ" },
        { 909579918, "Barcelona Stock Exchange" },
        { 909580611, "Bilbao Stock Exchange" },
        { 909580645, "Madrid Fixed Income Market" },
        { 909580592, "Madrid SE C.A.T.S." },
        { 909580759, "Madrid Stock Exchange" },
        { 909580793, "Stockholm Stock Exchange" },
        { 909580723, "SIX Swiss Exchange" },
        { 909580353, "Taiwan Stock Exchange" },
        { 909580310, "Taiwan OTC Exchange" },
        { 909580347, "London Stock Exchange" },

        // currency codes
        { 909587183, "ARS" },
        { 909587093, "AUD" },
        { 909587780, "BRL" },
        { 909587727, "CAD" },
        { 909587841, "CHF" },
        { 909587884, "CLP" },
        { 909587546, "CNY" },
        { 909588438, "DKK" },
        { 909588184, "GBP" },
        { 909588845, "HKD" },
        { 909588884, "INR" },
        { 909588799, "IDR" },
        { 909588947, "ILS" },
        { 909588606, "KRW" },
        { 909589440, "MXN" },
        { 909589226, "NZD" },
        { 909589085, "NOK" },
        { 909590278, "SEK" },
        { 909590401, "SGD" },
        { 909582755, "TWD" },

        // currency signs
        { 909580488, "AR$" },
        { 909580529, "R$" },
        { 909580542, "Fr." },
        { 909580437, "Rs" },
        { 909580418, "Rp" },
        { 909580467, "MX$" },
        { 909580478, "NZ$" },
        { 909580452, "kr" },
        { 909580461, "NT$" },
    };

    #endregion

    #region Lookup

    public static string Get(int id)
    {
        return Table[id];
    }

    #endregion
}
