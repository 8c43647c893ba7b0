using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace TheStockGame
{
    public partial class PasswordRecovery
    {
        internal Grid ContentGrid;
        internal StackPanel InfoPanel;
        internal TextBlock TitleText;
        internal TextBlock InstructionText;
        internal Grid FooterGrid;
        internal TextBox UsernameBox;
        internal TextBlock StatusText;
        private bool _contentLoaded;

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/TheStockGame;component/PasswordRecovery.xaml", UriKind.Relative));
            this.ContentGrid = (Grid)this.FindName("ContentGrid");
            this.InfoPanel = (StackPanel)this.FindName("InfoPanel");
            this.TitleText = (TextBlock)this.FindName("TitleText");
            this.InstructionText = (TextBlock)this.FindName("InstructionText");
            this.FooterGrid = (Grid)this.FindName("FooterGrid");
            this.UsernameBox = (TextBox)this.FindName("UsernameBox");
            this.StatusText = (TextBlock)this.FindName("StatusText");
        }
    }
}
