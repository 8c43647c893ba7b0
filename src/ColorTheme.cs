/// <summary>
/// The phone's color theme; the other names are the same values.
/// </summary>
public enum ColorTheme
{
    Light,
    Dark,
    LightTheme = Light,
    DarkTheme = Dark,
    CedarBlue = Light
}
