using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace TheStockGame
{
    public sealed partial class Watch
    {
        internal Grid contentPanel;
        internal StackPanel infoPanel;
        internal TextBlock titleText;
        internal TextBlock watchTitleText;
        internal Grid detailsGrid;
        internal TextBlock nameText;
        internal Image upArrowImage;
        internal Image downArrowImage;
        internal TextBlock firstStatText;
        internal TextBlock priceText;
        internal TextBlock symbolText;
        internal TextBlock secondStatText;
        internal TextBox priceGoalDownBox;
        internal TextBlock thirdStatText;
        internal TextBox priceGoalUpBox;
        internal Button sendButton;
        internal ListBox watchListBox;
        private bool _contentLoaded;

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/TheStockGame;component/Watch.xaml", UriKind.Relative));
            this.contentPanel = (Grid)this.FindName("ContentGrid");
            this.infoPanel = (StackPanel)this.FindName("infoPanel");
            this.titleText = (TextBlock)this.FindName("titleText");
            this.watchTitleText = (TextBlock)this.FindName("watchTitleText");
            this.detailsGrid = (Grid)this.FindName("detailsGrid");
            this.nameText = (TextBlock)this.FindName("nameText");
            this.upArrowImage = (Image)this.FindName("upArrowImage");
            this.downArrowImage = (Image)this.FindName("downArrowImage");
            this.firstStatText = (TextBlock)this.FindName("firstStatText");
            this.priceText = (TextBlock)this.FindName("priceText");
            this.symbolText = (TextBlock)this.FindName("symbolText");
            this.secondStatText = (TextBlock)this.FindName("secondStatText");
            this.priceGoalDownBox = (TextBox)this.FindName("priceGoalDownBox");
            this.thirdStatText = (TextBlock)this.FindName("thirdStatText");
            this.priceGoalUpBox = (TextBox)this.FindName("priceGoalUpBox");
            this.sendButton = (Button)this.FindName("sendButton");
            this.watchListBox = (ListBox)this.FindName("watchListBox");
        }
    }
}
