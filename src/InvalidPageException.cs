using System;

/// <summary>
/// exception which is thrown for an invalid page.
/// </summary>
public sealed class InvalidPageException : Exception
{
    /// <summary>
    /// exception w/o parameter
    /// </summary>
    public InvalidPageException() : this(StringTable.DefaultException_Earnings) 
    {
    }

    /// <summary>
    /// exception with a given message w/h exception.
    /// </summary>
    /// <param name="s">text which should be used.</param>
    public InvalidPageException(string s) : base(s)
    {
    }

    /// <summary>
    /// sets a parameter.
    /// </summary>
    /// <param name="s">parameter</param>
    /// <param name="e">exception</param>
    public InvalidPageException(string s, Exception e) : base(s, e)
    {
    }
}
