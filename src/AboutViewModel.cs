using System.Windows.Media;

/// <summary>
/// view model for about-page
/// </summary>
public sealed class AboutViewModel
{
    // about text
    private string about;

    /// <summary>
    /// construcor
    /// </summary>
    /// <param name="aboutText"></param>
    public AboutViewModel(string aboutText)
    {
        this.AboutText = aboutText;
    }

    /// <summary>
    /// get Brush for about
    /// </summary>
    public Brush AboutColor
    {
        get
        {
            ColorTheme theme = AppUtilities.CurrentTheme();

            return theme == ColorTheme.Light ? new SolidColorBrush(Palette.blackColor) : TheStockGame.About.GetInstance().InfoList.Foreground;
        }
    }

    public string AboutText
    {
        get
        {
            return this.about;
        }
        set
        {
            this.about = value;
        }
    }
}
