using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace TheStockGame
{
    public partial class SetEMail
    {
        internal Grid ContentGrid;
        internal StackPanel InfoPanel;
        internal TextBlock TitleText;
        internal TextBlock InstructionText;
        internal Grid FooterGrid;
        internal TextBox EmailBox;
        internal TextBlock SubtitleText;
        internal TextBlock HintText;
        private bool _contentLoaded;

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/TheStockGame;component/SetEMail.xaml", UriKind.Relative));
            this.ContentGrid = (Grid)this.FindName("ContentGrid");
            this.InfoPanel = (StackPanel)this.FindName("InfoPanel");
            this.TitleText = (TextBlock)this.FindName("TitleText");
            this.InstructionText = (TextBlock)this.FindName("InstructionText");
            this.FooterGrid = (Grid)this.FindName("FooterGrid");
            this.EmailBox = (TextBox)this.FindName("EmailBox");
            this.SubtitleText = (TextBlock)this.FindName("SubtitleText");
            this.HintText = (TextBlock)this.FindName("HintText");
        }
    }
}
