using Microsoft.Phone.Controls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using TheStockGame.TheStockGameServiceReference;
using TheStockGame.Utilities;

namespace TheStockGame
{
    /// <summary>
    /// Another player's portfolio: holdings, cash, value and history graph.
    /// </summary>
    public sealed class LookAt : PhoneApplicationPage
    {
        private static LookAt instance;
        private static string playerName;
        private HistoryGraph historyGraph;
        internal Grid ContentGrid;
        internal TextBlock TitleText;
        internal TextBlock CashText;
        internal TextBlock ValueText;
        internal Canvas ChartCanvas;
        internal ListBox StocksList;
        private bool _contentLoaded;

        public LookAt()
        {
            LookAt.instance = this;
            this.InitializeComponent();
            this.GetStocksInAccount().SetCashBlock(this.CashText);
            this.GetStocksInAccount().SetStockValueBlock(this.ValueText);
            this.historyGraph = new HistoryGraph(this);
        }

        public static LookAt GetInstance()
        {
            return LookAt.instance;
        }

        public static void SetPlayerName(string name)
        {
            LookAt.playerName = name;
        }

        public StocksInAccountCollection GetStocksInAccount()
        {
            return this.StocksList.ItemsSource as StocksInAccountCollection;
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            AppUtilities.AddProgressBar(this.ContentGrid, 100);
            this.TitleText.Text = LookAt.playerName;
            StockServiceProxy.GetInstance().FetchStocks(LookAt.playerName, new StockListTotalCallback(this.GetStocksInAccount().ShowStocksOnLookAt));
            StockServiceProxy.GetInstance().FetchHistory(LookAt.playerName, new DateSumListCallback(this.ShowHistory));
        }

        private void ShowHistory(List<DateSum> sums)
        {
            this.historyGraph.Render(sums == null ? null : sums.ConvertAll(sum => new DailySum(sum)));
        }

        private void SelectStock(object sender, System.Windows.Input.GestureEventArgs e)
        {
            StockItem item = (sender as ListBox).SelectedItem as StockItem;
            if (item == null || string.IsNullOrEmpty(item.StockName))
            {
                return;
            }
            Stock stock = new Stock();
            stock.Price = item.Price;
            stock.Symbol = item.Symbol;
            stock.Name = item.GetDisplayName();
            stock.Market = item.GetMarket();
            Buy.SetSelectedStock(stock);
            double x = e.GetPosition(this).X;
            if (x < this.ActualWidth / 4)
            {
                GamePages.SetSelectedStock(item);
                this.NavigationService.Navigate(new Uri(StringTable.Get(909585811), UriKind.Relative));
            }
            else if (x < this.ActualWidth / 2)
            {
                if (item.IconSellVisible == Visibility.Visible)
                {
                    GamePages.SetSelectedStock(AppUtilities.FindStockInAccount(item.Symbol));
                    this.NavigationService.Navigate(new Uri(StringTable.Get(909585801), UriKind.Relative));
                }
            }
            else if (x < 3 * this.ActualWidth / 4)
            {
                this.NavigationService.Navigate(new Uri(StringTable.Get(909583637), UriKind.Relative));
            }
            else
            {
                this.NavigationService.Navigate(new Uri(StringTable.Get(909586504) + item.Symbol, UriKind.Relative));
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
            Application.LoadComponent(this, new Uri("/TheStockGame;component/LookAt.xaml", UriKind.Relative));
            this.ContentGrid = (Grid)this.FindName("ContentGrid");
            this.TitleText = (TextBlock)this.FindName("TitleText");
            this.CashText = (TextBlock)this.FindName("CashText");
            this.ValueText = (TextBlock)this.FindName("ValueText");
            this.ChartCanvas = (Canvas)this.FindName("ChartCanvas");
            this.StocksList = (ListBox)this.FindName("StocksList");
        }
    }
}
