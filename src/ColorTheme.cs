/// <summary>
/// The phone's color theme.
/// </summary>
public enum ColorTheme
{
    Light,
    Dark
}
