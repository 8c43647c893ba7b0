/*
 * Turns a date string into a DateTime: a three-part date containing a month name is built by hand,
 * and anything else goes to invariant-culture parsing.
 */
using System;
using System.Globalization;
using System.Linq;

public static class Months
{
    private enum Month
    {
        Jan = 1,
        Feb,
        Mar,
        Apr,
        May,
        Jun,
        Jul,
        Aug,
        Sep,
        Oct,
        Nov,
        Dec
    }

    /// <summary>
    /// Parses a date written with the month's name, e.g. "Jan 5, 2012" or "5-Jan-12"; other dates as the invariant culture writes them.
    /// </summary>
    public static DateTime ParseDate(string value)
    {
        string[] parts = value.Split(new char[] { ' ', ',', '-', '/', '.' }, StringSplitOptions.RemoveEmptyEntries);
        Month month = 0;
        // FirstOrDefault stops at the first part whose first three letters name a month, so month
        // keeps that part's value; "January" matches as Jan.
        string name = parts.FirstOrDefault(part => part.Length >= 3 && char.IsLetter(part[0]) && Enum.TryParse(part.Substring(0, 3), true, out month));
        if (name == null || parts.Length != 3)
        {
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }

        int[] numbers = parts.Where(part => part != name).Select(part => int.Parse(part, CultureInfo.InvariantCulture)).ToArray();
        // A first number above 31 is taken as the year: "2012 Jan 5" gives day 5 and year 2012,
        // while "5-Jan-12" gives day 5 and year 12, which ToFourDigitYear expands.
        int day = numbers[0] > 31 ? numbers[1] : numbers[0];
        int year = numbers[0] > 31 ? numbers[0] : numbers[1];
        return new DateTime(CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(year), (int)month, day);
    }
}
