using TheStockGame.TheStockGameServiceReference;

namespace TheStockGame
{
    /// <summary>
    /// The account of the main page.
    /// </summary>
    public static class MainPage
    {
        /// <summary>
        /// Keeps the current user, once the server accepted it, in the settings and among the saved users.
        /// </summary>
        public static void SaveCurrentUser()
        {
            TinyUser user = AppSettings.GetCurrentUser();
            if (!AppSettings.GetUsers().Exists(saved => saved.Name == user.Name))
            {
                AppSettings.GetUsers().Add(new TinyUser { Name = user.Name, PasswordMD5Core = user.PasswordMD5Core });
            }

            AppSettings.SetCurrentUser(user);
        }
    }
}
