/*
 * Four plain data classes for an index, a stock, a name and an average daily volume. Every field
 * is a public string with no parsing or checks, so values stay as text.
 */
namespace TheStockGameServices.Utilities {
    public class ExtendedAverageDailyVolumeData {
        
        public string AverageDailyVolume;
    }

    public class ExtendedIndexData {
        
        public string Name;
        
        public string Open;
        
        public string PreviousClose;
        
        public string AverageDailyVolume;
        
        public string DaysLow;
        
        public string DaysHigh;
        
        public string YearLow;
        
        public string YearHigh;
    }

    public class ExtendedNameData {

        public string Name;
    }

    public class ExtendedStockData {

        public string Name;

        public string StockExchange;
    }
}
