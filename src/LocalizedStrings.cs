using System.Resources;



internal sealed partial class LocalizedStrings
{
    internal static ResourceManager GetResourceManager()
    {
        if (ReferenceEquals(resourceMan, null))
        {
            resourceMan = new ResourceManager("LocalizedStrings", typeof(LocalizedStrings).Assembly);
        }

        return resourceMan;
    }

    internal static string AlertsMenu() { return GetResourceManager().GetString("AlertsMenu", resourceCulture); }
    internal static string AmountLabel() { return GetResourceManager().GetString("AmountLabel", resourceCulture); }
    internal static string AmountWord() { return GetResourceManager().GetString("AmountWord", resourceCulture); }
    internal static string AppName() { return GetResourceManager().GetString("AppName", resourceCulture); }
    internal static string AvailableCash() { return GetResourceManager().GetString("AvailableCash", resourceCulture); }
    internal static string AverageVolume() { return GetResourceManager().GetString("AverageVolume", resourceCulture); }
    internal static string Back() { return GetResourceManager().GetString("Back", resourceCulture); }
    internal static string BoughtMessage() { return GetResourceManager().GetString("BoughtMessage", resourceCulture); }
    internal static string BoughtMessageForCurrency() { return GetResourceManager().GetString("BoughtMessageForCurrency", resourceCulture); }
    internal static string BugFound() { return GetResourceManager().GetString("BugFound", resourceCulture); }
    internal static string BuyButton() { return GetResourceManager().GetString("BuyButton", resourceCulture); }
    internal static string BuyFullVersion() { return GetResourceManager().GetString("BuyFullVersion", resourceCulture); }
    internal static string BuyHint() { return GetResourceManager().GetString("BuyHint", resourceCulture); }
    internal static string BuyWord() { return GetResourceManager().GetString("BuyWord", resourceCulture); }
    internal static string Cash() { return GetResourceManager().GetString("Cash", resourceCulture); }
    internal static string CashAfterTrade() { return GetResourceManager().GetString("CashAfterTrade", resourceCulture); }
    internal static string Chart() { return GetResourceManager().GetString("Chart", resourceCulture); }
    internal static string ChartHint() { return GetResourceManager().GetString("ChartHint", resourceCulture); }
    internal static string ChartNotAvailable() { return GetResourceManager().GetString("ChartNotAvailable", resourceCulture); }
    internal static string Colon() { return GetResourceManager().GetString("Colon", resourceCulture); }
    internal static string CommoditiesHeader() { return GetResourceManager().GetString("CommoditiesHeader", resourceCulture); }
    internal static string CommodityCostLabel() { return GetResourceManager().GetString("CommodityCostLabel", resourceCulture); }
    internal static string CommodityTitle() { return GetResourceManager().GetString("CommodityTitle", resourceCulture); }
    internal static string ComponentsTitle() { return GetResourceManager().GetString("ComponentsTitle", resourceCulture); }
    internal static string ConvertedPrice() { return GetResourceManager().GetString("ConvertedPrice", resourceCulture); }
    internal static string Cost() { return GetResourceManager().GetString("Cost", resourceCulture); }
    internal static string CostLabel() { return GetResourceManager().GetString("CostLabel", resourceCulture); }
    internal static string CreateUserEmailLabel() { return GetResourceManager().GetString("CreateUserEmailLabel", resourceCulture); }
    internal static string CreateUserFailed() { return GetResourceManager().GetString("CreateUserFailed", resourceCulture); }
    internal static string CreateUserInformation() { return GetResourceManager().GetString("CreateUserInformation", resourceCulture); }
    internal static string CreateUserInvalidEmail() { return GetResourceManager().GetString("CreateUserInvalidEmail", resourceCulture); }
    internal static string CreateUserInvalidPassword() { return GetResourceManager().GetString("CreateUserInvalidPassword", resourceCulture); }
    internal static string CreateUserNameNotAvailible() { return GetResourceManager().GetString("CreateUserNameNotAvailible", resourceCulture); }
    internal static string CreateUserPassword() { return GetResourceManager().GetString("CreateUserPassword", resourceCulture); }
    internal static string CreateUserPasswordRepeat() { return GetResourceManager().GetString("CreateUserPasswordRepeat", resourceCulture); }
    internal static string CreateUserTitle() { return GetResourceManager().GetString("CreateUserTitle", resourceCulture); }
    internal static string CreateUserUsername() { return GetResourceManager().GetString("CreateUserUsername", resourceCulture); }
    internal static string CreateUserUsernameMessage() { return GetResourceManager().GetString("CreateUserUsernameMessage", resourceCulture); }
    internal static string CurrenciesHeader() { return GetResourceManager().GetString("CurrenciesHeader", resourceCulture); }
    internal static string CurrencySuffix() { return GetResourceManager().GetString("CurrencySuffix", resourceCulture); }
    internal static string Dash() { return GetResourceManager().GetString("Dash", resourceCulture); }
    internal static string DateString() { return GetResourceManager().GetString("DateString", resourceCulture); }
    internal static string DayHigh() { return GetResourceManager().GetString("DayHigh", resourceCulture); }
    internal static string DayLow() { return GetResourceManager().GetString("DayLow", resourceCulture); }
    internal static string DetailsTitle() { return GetResourceManager().GetString("DetailsTitle", resourceCulture); }
    internal static string Developer() { return GetResourceManager().GetString("Developer", resourceCulture); }
    internal static string EmailDate() { return GetResourceManager().GetString("EmailDate", resourceCulture); }
    internal static string EmailHint() { return GetResourceManager().GetString("EmailHint", resourceCulture); }
    internal static string EmailNotice() { return GetResourceManager().GetString("EmailNotice", resourceCulture); }
    internal static string EmailPart() { return GetResourceManager().GetString("EmailPart", resourceCulture); }
    internal static string EmailSplit() { return GetResourceManager().GetString("EmailSplit", resourceCulture); }
    internal static string EnterAmount() { return GetResourceManager().GetString("EnterAmount", resourceCulture); }
    internal static string EnterShares() { return GetResourceManager().GetString("EnterShares", resourceCulture); }
    internal static string Exchange() { return GetResourceManager().GetString("Exchange", resourceCulture); }
    internal static string ExchangeRateChanged() { return GetResourceManager().GetString("ExchangeRateChanged", resourceCulture); }
    internal static string FiveDays() { return GetResourceManager().GetString("FiveDays", resourceCulture); }
    internal static string FiveYears() { return GetResourceManager().GetString("FiveYears", resourceCulture); }
    internal static string ForeignCostLabel() { return GetResourceManager().GetString("ForeignCostLabel", resourceCulture); }
    internal static string Gain() { return GetResourceManager().GetString("Gain", resourceCulture); }
    internal static string GetActualPrice() { return GetResourceManager().GetString("GetActualPrice", resourceCulture); }
    internal static string GetAgentLimitMessage() { return GetResourceManager().GetString("GetAgentLimitMessage", resourceCulture); }
    internal static string GetApply() { return GetResourceManager().GetString("GetApply", resourceCulture); }
    internal static string GetBetaString() { return GetResourceManager().GetString("GetBetaString", resourceCulture); }
    internal static string GetConfirmCaption() { return GetResourceManager().GetString("GetConfirmCaption", resourceCulture); }
    internal static string GetDateCourtesy() { return GetResourceManager().GetString("GetDateCourtesy", resourceCulture); }
    internal static string GetDecorationSign() { return GetResourceManager().GetString("GetDecorationSign", resourceCulture); }
    internal static string GetDefaultValue() { return GetResourceManager().GetString("GetDefaultValue", resourceCulture); }
    internal static string GetDeleteWatchQuestion() { return GetResourceManager().GetString("GetDeleteWatchQuestion", resourceCulture); }
    internal static string GetDownLimit() { return GetResourceManager().GetString("GetDownLimit", resourceCulture); }
    internal static string GetEnterANewValue() { return GetResourceManager().GetString("GetEnterANewValue", resourceCulture); }
    internal static string GetErrorMessage() { return GetResourceManager().GetString("GetErrorMessage", resourceCulture); }
    internal static string GetExceptionBody() { return GetResourceManager().GetString("GetExceptionBody", resourceCulture); }
    internal static string GetExceptionSubtitle() { return GetResourceManager().GetString("GetExceptionSubtitle", resourceCulture); }
    internal static string GetExceptionTitle() { return GetResourceManager().GetString("GetExceptionTitle", resourceCulture); }
    internal static string GetFallingText() { return GetResourceManager().GetString("GetFallingText", resourceCulture); }
    internal static string GetInvalidLimitsMessage() { return GetResourceManager().GetString("GetInvalidLimitsMessage", resourceCulture); }
    internal static string GetLowerLimitLabel() { return GetResourceManager().GetString("GetLowerLimitLabel", resourceCulture); }
    internal static string GetNoResultsForSearchText() { return GetResourceManager().GetString("GetNoResultsForSearchText", resourceCulture); }
    internal static string GetNoSearchResultsText() { return GetResourceManager().GetString("GetNoSearchResultsText", resourceCulture); }
    internal static string GetPositionSuffix() { return GetResourceManager().GetString("GetPositionSuffix", resourceCulture); }
    internal static string GetPriceAlertFormat() { return GetResourceManager().GetString("GetPriceAlertFormat", resourceCulture); }
    internal static string GetPriceNow() { return GetResourceManager().GetString("GetPriceNow", resourceCulture); }
    internal static string GetRisingText() { return GetResourceManager().GetString("GetRisingText", resourceCulture); }
    internal static string GetStockWatchTitle() { return GetResourceManager().GetString("GetStockWatchTitle", resourceCulture); }
    internal static string GetTooManyWatchItems() { return GetResourceManager().GetString("GetTooManyWatchItems", resourceCulture); }
    internal static string GetUpLimit() { return GetResourceManager().GetString("GetUpLimit", resourceCulture); }
    internal static string GetUpperLimitLabel() { return GetResourceManager().GetString("GetUpperLimitLabel", resourceCulture); }
    internal static string GetWatchStockLabel() { return GetResourceManager().GetString("GetWatchStockLabel", resourceCulture); }
    internal static string Help() { return GetResourceManager().GetString("Help", resourceCulture); }
    internal static string HistoryHeader() { return GetResourceManager().GetString("HistoryHeader", resourceCulture); }
    internal static string HistoryTitle() { return GetResourceManager().GetString("HistoryTitle", resourceCulture); }
    internal static string IndexChange() { return GetResourceManager().GetString("IndexChange", resourceCulture); }
    internal static string IndexRange() { return GetResourceManager().GetString("IndexRange", resourceCulture); }
    internal static string IndicesHeader() { return GetResourceManager().GetString("IndicesHeader", resourceCulture); }
    internal static string InfoButton() { return GetResourceManager().GetString("InfoButton", resourceCulture); }
    internal static string InvalidBuyAmount() { return GetResourceManager().GetString("InvalidBuyAmount", resourceCulture); }
    internal static string InvalidBuyShares() { return GetResourceManager().GetString("InvalidBuyShares", resourceCulture); }
    internal static string InvalidInput() { return GetResourceManager().GetString("InvalidInput", resourceCulture); }
    internal static string InvalidSellAmount() { return GetResourceManager().GetString("InvalidSellAmount", resourceCulture); }
    internal static string InvalidSellShares() { return GetResourceManager().GetString("InvalidSellShares", resourceCulture); }
    internal static string LastPrice() { return GetResourceManager().GetString("LastPrice", resourceCulture); }
    internal static string Later() { return GetResourceManager().GetString("Later", resourceCulture); }
    internal static string LeaderBoardHeader() { return GetResourceManager().GetString("LeaderBoardHeader", resourceCulture); }
    internal static string LikeGameText() { return GetResourceManager().GetString("LikeGameText", resourceCulture); }
    internal static string LikeIt() { return GetResourceManager().GetString("LikeIt", resourceCulture); }
    internal static string Loading() { return GetResourceManager().GetString("Loading", resourceCulture); }
    internal static string LogIn() { return GetResourceManager().GetString("LogIn", resourceCulture); }
    internal static string Loss() { return GetResourceManager().GetString("Loss", resourceCulture); }
    internal static string MainToggleHeader() { return GetResourceManager().GetString("MainToggleHeader", resourceCulture); }
    internal static string Market() { return GetResourceManager().GetString("Market", resourceCulture); }
    internal static string MaxShares() { return GetResourceManager().GetString("MaxShares", resourceCulture); }
    internal static string MaxTime() { return GetResourceManager().GetString("MaxTime", resourceCulture); }
    internal static string MinimumTradeAmount() { return GetResourceManager().GetString("MinimumTradeAmount", resourceCulture); }
    internal static string MinimumTradeShares() { return GetResourceManager().GetString("MinimumTradeShares", resourceCulture); }
    internal static string NextButton() { return GetResourceManager().GetString("NextButton", resourceCulture); }
    internal static string NoNetwork() { return GetResourceManager().GetString("NoNetwork", resourceCulture); }
    internal static string NotEnoughCash() { return GetResourceManager().GetString("NotEnoughCash", resourceCulture); }
    internal static string NotEnoughCashForShares() { return GetResourceManager().GetString("NotEnoughCashForShares", resourceCulture); }
    internal static string NotEnoughHoldings() { return GetResourceManager().GetString("NotEnoughHoldings", resourceCulture); }
    internal static string NotEnoughShares() { return GetResourceManager().GetString("NotEnoughShares", resourceCulture); }
    internal static string NotificationHeader() { return GetResourceManager().GetString("NotificationHeader", resourceCulture); }
    internal static string NumberOfShares() { return GetResourceManager().GetString("NumberOfShares", resourceCulture); }
    internal static string Off() { return GetResourceManager().GetString("Off", resourceCulture); }
    internal static string On() { return GetResourceManager().GetString("On", resourceCulture); }
    internal static string OneDay() { return GetResourceManager().GetString("OneDay", resourceCulture); }
    internal static string OneYear() { return GetResourceManager().GetString("OneYear", resourceCulture); }
    internal static string Open() { return GetResourceManager().GetString("Open", resourceCulture); }
    internal static string OverviewTitle() { return GetResourceManager().GetString("OverviewTitle", resourceCulture); }
    internal static string OwnedValue() { return GetResourceManager().GetString("OwnedValue", resourceCulture); }
    internal static string Player() { return GetResourceManager().GetString("Player", resourceCulture); }
    internal static string Plus() { return GetResourceManager().GetString("Plus", resourceCulture); }
    internal static string PortfolioHeader() { return GetResourceManager().GetString("PortfolioHeader", resourceCulture); }
    internal static string PreviousButton() { return GetResourceManager().GetString("PreviousButton", resourceCulture); }
    internal static string PreviousClose() { return GetResourceManager().GetString("PreviousClose", resourceCulture); }
    internal static string Price() { return GetResourceManager().GetString("Price", resourceCulture); }
    internal static string PriceChanged() { return GetResourceManager().GetString("PriceChanged", resourceCulture); }
    internal static string PriceIn() { return GetResourceManager().GetString("PriceIn", resourceCulture); }
    internal static string PricePerShare() { return GetResourceManager().GetString("PricePerShare", resourceCulture); }
    internal static string PricePerUnit() { return GetResourceManager().GetString("PricePerUnit", resourceCulture); }
    internal static string PurchaseCost() { return GetResourceManager().GetString("PurchaseCost", resourceCulture); }
    internal static string QuantityLabel() { return GetResourceManager().GetString("QuantityLabel", resourceCulture); }
    internal static string RangeTitle() { return GetResourceManager().GetString("RangeTitle", resourceCulture); }
    internal static string RateUs() { return GetResourceManager().GetString("RateUs", resourceCulture); }
    internal static string RecoverPasswordEmailMessage() { return GetResourceManager().GetString("RecoverPasswordEmailMessage", resourceCulture); }
    internal static string RecoveryFailed() { return GetResourceManager().GetString("RecoveryFailed", resourceCulture); }
    internal static string RecoveryInstructions() { return GetResourceManager().GetString("RecoveryInstructions", resourceCulture); }
    internal static string RecoverySent() { return GetResourceManager().GetString("RecoverySent", resourceCulture); }
    internal static string Refresh() { return GetResourceManager().GetString("Refresh", resourceCulture); }
    internal static string ReportTo() { return GetResourceManager().GetString("ReportTo", resourceCulture); }
    internal static string SaleFailed() { return GetResourceManager().GetString("SaleFailed", resourceCulture); }
    internal static string SearchHeader() { return GetResourceManager().GetString("SearchHeader", resourceCulture); }
    internal static string SearchResults() { return GetResourceManager().GetString("SearchResults", resourceCulture); }
    internal static string SellButton() { return GetResourceManager().GetString("SellButton", resourceCulture); }
    internal static string SellWord() { return GetResourceManager().GetString("SellWord", resourceCulture); }
    internal static string Send() { return GetResourceManager().GetString("Send", resourceCulture); }
    internal static string Settings() { return GetResourceManager().GetString("Settings", resourceCulture); }
    internal static string SettingsAndFeedback() { return GetResourceManager().GetString("SettingsAndFeedback", resourceCulture); }
    internal static string ShareButton() { return GetResourceManager().GetString("ShareButton", resourceCulture); }
    internal static string SixMonths() { return GetResourceManager().GetString("SixMonths", resourceCulture); }
    internal static string Space() { return GetResourceManager().GetString("Space", resourceCulture); }
    internal static string StocksValue() { return GetResourceManager().GetString("StocksValue", resourceCulture); }
    internal static string ThreeMonths() { return GetResourceManager().GetString("ThreeMonths", resourceCulture); }
    internal static string TotalPriceLabel() { return GetResourceManager().GetString("TotalPriceLabel", resourceCulture); }
    internal static string TradeButton() { return GetResourceManager().GetString("TradeButton", resourceCulture); }
    internal static string TradeFailed() { return GetResourceManager().GetString("TradeFailed", resourceCulture); }
    internal static string TrialLimitMessage() { return GetResourceManager().GetString("TrialLimitMessage", resourceCulture); }
    internal static string TrialLimitTitle() { return GetResourceManager().GetString("TrialLimitTitle", resourceCulture); }
    internal static string TwoYears() { return GetResourceManager().GetString("TwoYears", resourceCulture); }
    internal static string UsercreatePasswordMissmatch() { return GetResourceManager().GetString("UsercreatePasswordMissmatch", resourceCulture); }
    internal static string Value() { return GetResourceManager().GetString("Value", resourceCulture); }
    internal static string YearHigh() { return GetResourceManager().GetString("YearHigh", resourceCulture); }
    internal static string YearLow() { return GetResourceManager().GetString("YearLow", resourceCulture); }
    internal static string BuyTitle() { return BuyWord(); }
    internal static string Contstraint() { return Colon(); }
    internal static string GetAppTitle() { return AppName(); }
    internal static ResourceManager GetDictionary() { return GetResourceManager(); }
    internal static string GetForYourWatch() { return Colon(); }
    internal static string GetKindOfStock() { return Dash(); }
    internal static string GetLocal() { return AppName(); }
    internal static string GetMarketText() { return Market(); }
    internal static string GetNumberOfStocks() { return Player(); }
    internal static string GetSeparator() { return Space(); }
    internal static string GetSpace() { return Space(); }
    internal static string GetVersionText() { return Player(); }
    internal static string IndicesTitle() { return Player(); }
    internal static string LabelSeparator() { return Colon(); }
    internal static string Menu() { return Settings(); }
    internal static string Separator() { return Player(); }
    internal static string SeparatorTail() { return Colon(); }
    internal static string SettingsSubtitle() { return Settings(); }
    internal static string Spacer() { return Space(); }
    internal static string StocksTitle() { return AppName(); }
    internal static string TitleMark() { return Dash(); }
}
