/// <summary>
/// The period over which to retreive historical data.
/// </summary>
public enum ChartRange
{
    /// <summary>
    /// Members take implicit values zero through seven in order.
    /// </summary>
    OneDay,
    FiveDays,
    ThreeMonth,
    SixMonth,
    OneYear,
    TwoYears,
    FiveYears,
    MaxTime
}
