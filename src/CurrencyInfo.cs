/// <summary>
/// type for a currency.
/// </summary>
public sealed class CurrencyInfo
{
    /// <summary>
    /// The four fields are written only by the constructor through the private setters, so a
    /// CurrencyInfo does not change after it is built.
    /// </summary>
    private string symbol;            // symbol

    private string name;              // name

    private string country;           // country

    private string currency;          // currency

    /// <summary>
    /// Arguments are stored as given, with no null or format check; in CurrencyRegistry the symbol
    /// passed here is always the same string as the dictionary key the entry is stored under.
    /// </summary>
    public CurrencyInfo(string symbol, string name, string country, string currency)
    {
        this.SetSymbol(symbol);
        this.SetName(name);
        this.SetCountry(country);
        this.SetCurrency(currency);
    }

    public string Symbol
    { 
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.symbol;
        } 
    }

    private void SetSymbol(string s)
    {
        this.symbol = s;
    }

    public string GetName()
    {
        return this.name;
    }

    private void SetName(string s)
    {
        this.name = s;
    }

    public string GetCountry()
    {
        return this.country;
    }

    private void SetCountry(string s)
    {
        this.country = s;
    }

    /// <summary>
    /// This code is what CurrencyRegistry.GetCurrencyCode returns for a matching suffix and what
    /// GetCurrencySymbol looks up in its names table.
    /// </summary>
    public string Currency
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.currency;
        } 
    }

    private void SetCurrency(string s)
    {
        this.currency = s;
    }
}
