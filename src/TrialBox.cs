using System;
using Microsoft.Phone.Tasks;
using Tomers.Phone.Controls;

namespace TheStockGame
{
    /// <summary>
    /// Popup of the trial version: tells the trial's terms and offers the full version in the store.
    /// </summary>
    public sealed class TrialBox
    {
        private readonly bool isStart;

        public TrialBox(bool isStart)
        {
            this.isStart = isStart;
        }

        /// <summary>
        /// Shows the popup; either choice closes it and gives the main page back.
        /// </summary>
        public void Show()
        {
            NotificationBox.Show(
                this.isStart ? LocalizedStrings.AppName() : LocalizedStrings.TrialLimitTitle(),
                string.Format(LocalizedStrings.TrialLimitMessage(), 5),
                new NotificationBoxCommand[]
                {
                    new NotificationBoxCommand(LocalizedStrings.BuyFullVersion(), BuyFullVersion),
                    new NotificationBoxCommand(LocalizedStrings.Later(), Close)
                });
        }

        private static void BuyFullVersion()
        {
            new MarketplaceDetailTask().Show();
            Close();
        }

        /// <summary>
        /// The page is disabled once the popup is shown, so it is given back through the dispatcher.
        /// </summary>
        private static void Close()
        {
            GamePages.Instance().Dispatcher.BeginInvoke(new Action(GiveBackPage));
        }

        private static void GiveBackPage()
        {
            GamePages page = GamePages.Instance();
            page.IsHitTestVisible = true;
            page.ApplicationBar.IsMenuEnabled = true;
            page.ApplicationBar.IsVisible = true;
        }
    }
}
