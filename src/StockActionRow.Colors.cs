using System.Windows.Media;

public sealed partial class StockActionRow
{
    /// <summary>
    /// The color of a price alert's text.
    /// </summary>
    public Brush GetAlertColor()
    {
        return this.alertTextColor;
    }

    /// <summary>
    /// The color of a hint's text.
    /// </summary>
    public Brush GetHintTextColor()
    {
        return this.hintTextColor;
    }

    /// <summary>
    /// The row's stock in the account, null when none is held.
    /// </summary>
    public StockItem GetOwnedStock()
    {
        return AppUtilities.FindStockInAccount(this.Symbol);
    }
}
