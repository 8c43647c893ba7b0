using Microsoft.Phone.Marketplace;

/// <summary>
/// Features that depend on the license bought in the store.
/// </summary>
public static class FeatureFlags
{
    /// <summary>
    /// Whether the app runs as the trial version.
    /// </summary>
    public static bool IsTrial()
    {
        return new LicenseInformation().IsTrial();
    }

    public static bool yn() { return IsTrial(); }
}
