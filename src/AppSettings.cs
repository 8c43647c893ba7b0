using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.IsolatedStorage;
using TheStockGame.TheStockGameServiceReference;
using StockWatch;
using Properties = TheStockGame.Properties;

/// <summary>
/// Class representing the settings save in phone storage.
/// </summary>
[System.CLSCompliant(true)]
public static class AppSettings
{
    /// <summary>
    /// A reference to the isolated storage settings instance.
    /// </summary>
    private static IsolatedStorageSettings settings = !DesignerProperties.IsInDesignTool ? IsolatedStorageSettings.ApplicationSettings : null;

    /// <summary>
    /// Function in charge of getting a reference to the isolated storage.
    /// </summary>
    /// <returns></returns>
    public static IsolatedStorageSettings GetStore()
    {
        return settings;
    }

    public static double GetRefreshInterval()
    {
        return GetStoredValue<double>(Properties.Resources.IsolatedStorageNameForLineWidthPortrait, 0.1d);
    }
    public static void SetRefreshInterval(double value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForLineWidthPortrait, value);
        SaveSettings();
    }

    public static double GetBaseValue()
    {
        return GetStoredValue<double>(Properties.Resources.IsolatedStorageNameForStockSymbolFontSizeLookAtLandscapePortrait, 54.086369);
    }
    public static void SetBaseValue(double value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForStockSymbolFontSizeLookAtLandscapePortrait, value);
        SaveSettings();
    }

    public static double GetSecondaryValue()
    {
        return GetStoredValue<double>(Properties.Resources.IsolatedStorageNameForStockNameFontSizeLookAtLandscapePortrait, 12.124754);
    }
    public static void SetSecondaryValue(double value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForStockNameFontSizeLookAtLandscapePortrait, value);
        SaveSettings();
    }

    public static int GetIndexPivot()
    {
        return GetStoredValue<int>(Properties.Resources.IsolatedStorageNameForBoughtListLandscapePortraitEntrySmallestSizeAllowed, 0);
    }
    public static void SetIndexPivot(int value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForBoughtListLandscapePortraitEntrySmallestSizeAllowed, value);
        SaveSettings();
    }

    public static int GetStockPivot()
    {
        return GetStoredValue<int>(Properties.Resources.IsolatedStorageNameForBoughtListEqualBiggerThanLandscapePortraitEntrySmallestSizeAllowed, 0);
    }
    public static void SetStockPivot(int value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForBoughtListEqualBiggerThanLandscapePortraitEntrySmallestSizeAllowed, value);
        SaveSettings();
    }

    public static int GetCurrencyPivot()
    {
        return GetStoredValue<int>(Properties.Resources.IsolatedStorageNameForBoughtListSmallerThanLandscapePortraitEntrySmallestSizeAllowed, 0);
    }
    public static void SetCurrencyPivot(int value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForBoughtListSmallerThanLandscapePortraitEntrySmallestSizeAllowed, value);
        SaveSettings();
    }

    public static string GetPushChannelUri()
    {
        return GetStoredValue<string>(Properties.Resources.IsolatedStorageNameForSearchURLToConcat, string.Empty);
    }
    public static void SetPushChannelUri(string value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForSearchURLToConcat, value);
        SaveSettings();
    }

    /// <summary>
    /// Get the value stored for the given symbol from isolated storage.
    /// </summary>
    /// <param name="settingKey">Settings key for the data.</param>
    public static double GetSymbolValue(string settingKey)
    {
        return GetStoredValue<double>(Properties.Resources.IsolatedStorageNameForCurrencyExchangePrice + settingKey, 1);
    }
    /// <summary>
    /// Save the value for the given symbol to isolated storage.
    /// </summary>
    /// <param name="settingKey">Settings key for the data.</param>
    /// <param name="value">Value to store in isolated storage.</param>
    public static void SetSymbolValue(string settingKey, double value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForCurrencyExchangePrice + settingKey, value);
        SaveSettings();
    }


    /// <summary>
    /// Get the last e-mail address the player entered from isolated storage.
    /// </summary>
    public static string GetLastEMail()
    {
        return GetStoredValue<string>(Properties.Resources.IsolatedStorageNameForSearchURL, string.Empty);
    }
    /// <summary>
    /// Set the last e-mail address the player entered to isolated storage.
    /// </summary>
    /// <param name="value">Value to store in isolated storage.</param>
    public static void SetLastEMail(string value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForSearchURL, value);
        SaveSettings();
    }
    
    /// <summary>
    /// Get the notifications flag from isolated storage.
    /// </summary>
    public static bool GetNotificationsEnabled()
    {
        return GetStoredValue<bool>(Properties.Resources.IsolatedStorageNameForDoUpdateHeavyRightNow, false);
    }
    /// <summary>
    /// Save the notifications flag to isolated storage.
    /// </summary>
    /// <param name="value">Value to store in isolated storage.</param>
    public static void SetNotificationsEnabled(bool value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForDoUpdateHeavyRightNow, value);
        SaveSettings();
    }

    /// <summary>
    /// Get the auto refresh flag from isolated storage.
    /// </summary>
    public static bool GetAutoRefresh()
    {
        return GetStoredValue<bool>(Properties.Resources.IsolatedStorageNameForDoReloadWatchList, false);
    }
    /// <summary>
    /// Set the auto refresh flag to isolated storage.
    /// </summary>
    /// <param name="value">Value to store in isolated storage.</param>
    public static void SetAutoRefresh(bool value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForDoReloadWatchList, value);
        SaveSettings();
    }
    
    /// <summary>
    /// Get the selected tab value from isolated storage.
    /// </summary>
    public static int GetSelectedTab()
    {
        return GetStoredValue<int>(Properties.Resources.IsolatedStorageNameForCurrentSavingStockInMarketListNumber, 0);
    }
    /// <summary>
    /// Save the selected tab value to isolated storage.
    /// </summary>
    /// <param name="value">Value to store in isolated storage.</param>
    public static void SetSelectedTab(int value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForCurrentSavingStockInMarketListNumber, value);
        SaveSettings();
    }


    /// <summary>
    /// Get the ChartRange value from isolated storage.
    /// </summary>
    public static ChartRange GetChartRange()
    {
        return GetStoredValue<ChartRange>(Properties.Resources.IsolatedStorageNameForChartRange, ChartRange.ThreeMonth);
    }
    /// <summary>
    /// Set the ChartRange value to isolated storage.
    /// </summary>
    /// <param name="value">Value to store in isolated storage.</param>
    public static void SetChartRange(ChartRange value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForChartRange, value);
        SaveSettings();
    }


    /// <summary>
    /// Get the CurrentUser value from isolated storage.
    /// </summary>
    public static TinyUser GetCurrentUser()
    {
        string keyName = Properties.Resources.IsolatedStorageNameForUser;
        var tmpTinyUser = new TinyUser() { Name = String.Empty, PasswordMD5Core = String.Empty };
        return GetStoredValue<TinyUser>(keyName, tmpTinyUser);
    }
    /// <summary>
    /// Set the CurrentUser value to isolated storage.
    /// </summary>
    /// <param name="value">Value to store in isolated storage.</param>
    public static void SetCurrentUser(TinyUser value)
    {
        TrySetValue(Properties.Resources.IsolatedStorageNameForUser, value);
        SaveSettings();
    }

    /// <summary>
    /// Get the list of users from isolated storage.
    /// </summary>
    public static List<TinyUser> GetUsers()
    {
        return GetStoredValue<List<TinyUser>>(Properties.Resources.IsolatedStorageNameForVolume, new List<TinyUser>());
    }

    public static List<WatcherData> GetWatchers()
    {
        return GetStoredValue<List<WatcherData>>(Properties.Resources.IsolatedStorageNameForWatcherList, new List<WatcherData>());
    }

    public static List<WatcherData> GetPendingWatchers()
    {
        return GetStoredValue<List<WatcherData>>(Properties.Resources.IsolatedStorageNameForMarketStockList, new List<WatcherData>());
    }

    /// <summary>
    /// Save the given value as setting, and return if the value has changed.
    /// </summary>
    public static bool TrySetValue(string settingKey, object value)
    {
        bool valueChanged = false;
        try
        {
            // If new value is different, set the changed flag.
            if (!Equals(GetStore()[settingKey], value))
            {
                // Store the new value in isolated storage.
                GetStore()[settingKey] = value;
                valueChanged = true;
            }
        }
        catch (KeyNotFoundException)
        {
            GetStore().Add(settingKey, value);
            valueChanged = true;
        }
        catch (ArgumentException)
        {
            GetStore().Add(settingKey, value);
            valueChanged = true;
        }
        catch (Exception exception)
        {
            AppUtilities.ShowErrorReport(exception);
            throw;
        }

        return valueChanged;
    }

    /// <summary>
    /// Get the setting value for the given key, or return the default value.
    /// </summary>
    public static TValueType GetStoredValue<TValueType>(string settingKey, TValueType defaultValue)
    {
        TValueType value;

        // If the key exists, retrieve the value.
        try
        {
            value = (TValueType)GetStore()[settingKey];
        }
        // If it does not exist, assign the default value.
        catch (KeyNotFoundException)
        {
            value = defaultValue;
            GetStore().Add(settingKey, value);
        }
        catch (ArgumentException)
        {
            value = defaultValue;
        }

        return value;
       
    }

    /// <summary>
    /// Persists settings to IsolatedStorage.
    /// </summary>
    public static void SaveSettings()
    {
        try
        {
            GetStore().Save();
        }
        catch (IsolatedStorageException)
        {
        }
        catch (Exception)
        {
            throw;
        }
    }
} // AppSettings
