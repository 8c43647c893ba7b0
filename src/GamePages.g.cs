using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

namespace TheStockGame
{
    public sealed partial class GamePages
    {
        internal Grid rootGrid;
        internal Pivot mainPivot;
        internal TextBlock accountTotalText;
        internal TextBlock cashTitleText;
        internal TextBlock accountValueText;
        internal TextBlock cashValueText;
        internal Image firstFlagImage;
        internal Image secondFlagImage;
        internal TextBlock balanceText;
        internal TextBlock profitText;
        internal TextBlock costText;
        internal Button serverInfoButton;
        internal ListBox accountList;
        internal TextBox searchBox;
        internal Button searchButton;
        internal TextBlock summaryText;
        internal TextBlock searchResultText;
        internal ListBox stocksList;
        internal TextBlock priceTitleText;
        internal TextBlock priceValueText;
        internal Canvas chartCanvas;
        internal ListBox historyList;
        internal ListBox leaderBoardList;
        internal TextBlock changeLabelText;
        internal TextBlock changeText;
        internal ListBox indicesList;
        internal TextBlock dayLabelText;
        internal TextBlock dayText;
        internal ListBox currencyList;
        internal ListBox commoditiesList;
        private bool _contentLoaded;

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/TheStockGame;component/GamePages.xaml", UriKind.Relative));
            this.rootGrid = (Grid)this.FindName("ContentGrid");
            this.mainPivot = (Pivot)this.FindName("mainPivot");
            this.accountTotalText = (TextBlock)this.FindName("accountTotalText");
            this.cashTitleText = (TextBlock)this.FindName("cashTitleText");
            this.accountValueText = (TextBlock)this.FindName("accountValueText");
            this.cashValueText = (TextBlock)this.FindName("cashValueText");
            this.firstFlagImage = (Image)this.FindName("firstFlagImage");
            this.secondFlagImage = (Image)this.FindName("secondFlagImage");
            this.balanceText = (TextBlock)this.FindName("balanceText");
            this.profitText = (TextBlock)this.FindName("profitText");
            this.costText = (TextBlock)this.FindName("costText");
            this.serverInfoButton = (Button)this.FindName("serverInfoButton");
            this.accountList = (ListBox)this.FindName("accountList");
            this.searchBox = (TextBox)this.FindName("searchBox");
            this.searchButton = (Button)this.FindName("searchButton");
            this.summaryText = (TextBlock)this.FindName("summaryText");
            this.searchResultText = (TextBlock)this.FindName("searchResultText");
            this.stocksList = (ListBox)this.FindName("stocksList");
            this.priceTitleText = (TextBlock)this.FindName("priceTitleText");
            this.priceValueText = (TextBlock)this.FindName("priceValueText");
            this.chartCanvas = (Canvas)this.FindName("chartCanvas");
            this.historyList = (ListBox)this.FindName("historyList");
            this.leaderBoardList = (ListBox)this.FindName("leaderBoardList");
            this.changeLabelText = (TextBlock)this.FindName("changeLabelText");
            this.changeText = (TextBlock)this.FindName("changeText");
            this.indicesList = (ListBox)this.FindName("indicesList");
            this.dayLabelText = (TextBlock)this.FindName("dayLabelText");
            this.dayText = (TextBlock)this.FindName("dayText");
            this.currencyList = (ListBox)this.FindName("currencyList");
            this.commoditiesList = (ListBox)this.FindName("commoditiesList");
        }
    }
}
