using System;

/// <summary>
/// exception which is thrown, if a login is required.
/// </summary>
public sealed class LoginRequiredException : Exception
{
    /// <summary>
    /// exception w/o parameter
    /// </summary>
    public LoginRequiredException()
    {
    }
}
