using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Hashes passwords before they leave the phone.
/// </summary>
public static class PasswordHasher
{
    /// <summary>
    /// Gets the MD5 hash of the password as hex digits.
    /// </summary>
    public static string FastHashPassWord(string password)
    {
        return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(password)));
    }
}
