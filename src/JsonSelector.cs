using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

/// <summary>
/// Selects bonusArray from a JSON document.
/// </summary>
public sealed class JsonSelector
{
    #region Fields

    /// <summary>
    /// The Token being Tested.
    /// </summary>
    private JToken token;
    #endregion

    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="JsonSelector"/> class.
    /// </summary>
    public JsonSelector()
    {
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Parses the json.
    /// </summary>
    /// <param name="stringValue">The JSON text.</param>
    /// <returns>True once the JSON was parsed.</returns>
    public bool ParseJson(string stringValue)
    {
        this.token = Newtonsoft.Json.Linq.JObject.Parse(stringValue);
        return true;
    }

    /// <summary>
    /// Extracts this.
    /// </summary>
    /// <param name="path">The path to the value to extract.</param>
    /// <returns>The extracted value.</returns>
    public string GetText(string path)
    {
        string jsonValue = Convert.ToString(this.token.SelectToken(path));
        return jsonValue.Replace(StringTable.Get(909587384), string.Empty);
    }

    /// <summary>
    /// Extracts all.
    /// </summary>
    /// <param name="path">The path to the value to extract.</param>
    /// <returns>A list of bonusArray extracted.</returns>
    public List<string> GetTextList(string path)
    {
        List<string> jsonList = new List<string>();
        JArray bonusArray = this.token.SelectToken(path) as JArray;

        if (bonusArray == null)
        {
            return jsonList;                
        }

        if (bonusArray.Count <= 0)
        {
            return jsonList;
        }

        foreach (JToken jsonToken in bonusArray)
        {
            jsonList.Add(jsonToken.ToString());
        }

        return jsonList;
    }

    /// <summary>
    /// Determines whether the specified value is true.
    /// </summary>
    /// <param name="path">The path to the value to extract.</param>
    /// <returns>True if the value is true.</returns>
    public bool IsTrue(string path)
    {
        JToken tokenValue = this.token.SelectToken(path);
        if (tokenValue == null)
        {
            return false;
        }

        JValue elementCheck = new JValue(true);
        return elementCheck.Equals(tokenValue);
    }

    /// <summary>
    /// Selects the token.
    /// </summary>
    /// <param name="path">The path to the value to extract.</param>
    /// <returns>The JSON token Value.</returns>
    public string GetRaw(string path)
    {
        JToken foundToken = this.token.SelectToken(path);
        if (foundToken != null)
        {
            return foundToken.ToString();
        }

        return string.Empty;
    }

    /// <summary>
    /// Converts to int32.
    /// </summary>
    /// <param name="path">The path to the value to extract.</param>
    /// <returns>The converted int32 value.</returns>
    public int GetInt(string path)
    {
        return Convert.ToInt32(this.GetText(path));
    }

    /// <summary>
    /// Converts to a DateTime.
    /// </summary>
    /// <param name="path">The path to the value to extract.</param>
    /// <returns>The converted DateTime.</returns>
    public DateTime GetDateTime(string path)
    {
        string dateValue = this.GetText(path).Trim();

        return Months.ParseDate(dateValue);
    }
    #endregion
}
