using Microsoft.Phone.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using StockWatch;
using TheStockGame.TheStockGameServiceReference;

namespace TheStockGame
{
    /// <summary>
    /// The pending price alerts and the server's info texts.
    /// </summary>
    public sealed class Info : PhoneApplicationPage
    {
        private static Info instance;
        internal Grid ContentGrid;
        internal ListBox InfoList;
        private bool _contentLoaded;

        public Info()
        {
            Info.instance = this;
            this.InitializeComponent();
        }

        public static Info GetInstance()
        {
            return Info.instance;
        }

        public InfoCollection GetInfoItems()
        {
            return this.InfoList.ItemsSource as InfoCollection;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            AppUtilities.AddProgressBar(this.ContentGrid, 100);
            if (e.NavigationMode == NavigationMode.Back)
            {
                return;
            }
            List<WatcherData> alerts = AppSettings.GetPendingWatchers();
            if (alerts.Count > 0)
            {
                this.GetInfoItems().Add(new StockActionRow(0, LocalizedStrings.GetStockWatchTitle()));
            }
            for (int i = 0; i < alerts.Count; i++)
            {
                this.GetInfoItems().Add(new StockActionRow(i + 1, AppUtilities.BuildWatcherMessage(alerts[i], true), alerts[i].Symbol, NumberParser.GetSymbolKind(alerts[i].Symbol)));
            }
            StockServiceProxy.GetInstance().FetchInfo(new StringListCallback(this.AddInfoTexts));
        }

        private void AddInfoTexts(List<string> texts)
        {
            foreach (string text in texts)
            {
                this.GetInfoItems().Add(new StockActionRow(this.GetInfoItems().Count, text));
            }
        }

        private void InfoRow_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            StockActionRow row = (sender as ListBox).SelectedItem as StockActionRow;
            if (row == null || row.IconsVisible != Visibility.Visible)
            {
                return;
            }
            WatcherData alert = AppSettings.GetPendingWatchers()[row.Index - 1];
            double x = e.GetPosition(this).X;
            if (x < this.ActualWidth / 4)
            {
                GamePages.SetSelectedStock(new StockItem(alert.Name, alert.Symbol, alert.PriceNow, alert.Market, 0, 1, alert.PriceNow, 1, false));
                this.NavigationService.Navigate(new Uri(StringTable.Get(909585811), UriKind.Relative));
            }
            else if (x < this.ActualWidth / 2)
            {
                if (row.IconSellVisible == Visibility.Visible)
                {
                    GamePages.SetSelectedStock(AppUtilities.FindStockInAccount(alert.Symbol));
                    this.NavigationService.Navigate(new Uri(StringTable.Get(909585801), UriKind.Relative));
                }
            }
            else if (row.IconChartVisible == Visibility.Visible)
            {
                Stock stock = new Stock();
                stock.Price = alert.PriceNow;
                stock.Symbol = alert.Symbol;
                stock.Name = alert.Name;
                stock.Market = alert.Market;
                Buy.SetSelectedStock(stock);
                this.NavigationService.Navigate(new Uri(StringTable.Get(909586504) + alert.Symbol, UriKind.Relative));
            }
        }

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/TheStockGame;component/Info.xaml", UriKind.Relative));
            this.ContentGrid = (Grid)this.FindName("ContentGrid");
            this.InfoList = (ListBox)this.FindName("InfoList");
        }
    }

    /// <summary>
    /// The rows of the info page.
    /// </summary>
    public sealed class InfoCollection : ObservableCollection<StockActionRow>
    {
        /// <summary>
        /// Updates the sell icon of the alert rows
        /// </summary>
        public void UnhighlightItems()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].IconsVisible == Visibility.Visible)
                {
                    this[i].IconSellVisible = this[i].GetOwnedStock() != null ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }
    }
}
