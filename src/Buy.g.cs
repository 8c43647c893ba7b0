using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace TheStockGame
{
    public sealed partial class Buy
    {
        internal Grid contentGrid;
        internal TextBlock titleText;
        internal TextBlock subtitleText;
        internal TextBlock stockNameText;
        internal TextBlock symbolText;
        internal TextBlock marketText;
        internal TextBlock profitLabel;
        internal TextBlock priceText;
        internal TextBlock totalLabel;
        internal TextBlock convertedPriceText;
        internal TextBlock priceLabel;
        internal TextBlock totalValueText;
        internal TextBlock valueLabel;
        internal TextBlock sharesText;
        internal TextBlock costLabel;
        internal TextBlock balanceLabel;
        internal TextBlock feeLabel;
        internal TextBox quantityBox;
        internal TextBlock hintLabel;
        internal Button confirmButton;
        private bool _contentLoaded;

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/TheStockGame;component/Buy.xaml", UriKind.Relative));
            this.contentGrid = (Grid)this.FindName("ContentGrid");
            this.titleText = (TextBlock)this.FindName("titleText");
            this.subtitleText = (TextBlock)this.FindName("subtitleText");
            this.stockNameText = (TextBlock)this.FindName("stockNameText");
            this.symbolText = (TextBlock)this.FindName("symbolText");
            this.marketText = (TextBlock)this.FindName("marketText");
            this.profitLabel = (TextBlock)this.FindName("profitLabel");
            this.priceText = (TextBlock)this.FindName("priceText");
            this.totalLabel = (TextBlock)this.FindName("totalLabel");
            this.convertedPriceText = (TextBlock)this.FindName("convertedPriceText");
            this.priceLabel = (TextBlock)this.FindName("priceLabel");
            this.totalValueText = (TextBlock)this.FindName("totalValueText");
            this.valueLabel = (TextBlock)this.FindName("valueLabel");
            this.sharesText = (TextBlock)this.FindName("sharesText");
            this.costLabel = (TextBlock)this.FindName("costLabel");
            this.balanceLabel = (TextBlock)this.FindName("balanceLabel");
            this.feeLabel = (TextBlock)this.FindName("feeLabel");
            this.quantityBox = (TextBox)this.FindName("quantityBox");
            this.hintLabel = (TextBlock)this.FindName("hintLabel");
            this.confirmButton = (Button)this.FindName("confirmButton");
        }
    }
}
