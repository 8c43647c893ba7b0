using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;

namespace TheStockGame
{
    public sealed partial class CreateUser
    {
        internal TextBlock TitleText;
        internal TextBlock HeaderText;
        internal Grid ContentGrid;
        internal TextBlock UsernameLabel;
        internal TextBox UsernameBox;
        internal TextBlock PasswordLabel;
        internal PasswordBox PasswordBox;
        internal TextBlock ConfirmPasswordLabel;
        internal PasswordBox ConfirmPasswordBox;
        internal TextBlock EmailLabel;
        internal TextBox EmailBox;
        internal TextBlock HintText;
        internal Button SubmitButton;
        private bool _contentLoaded;

        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri("/TheStockGame;component/CreateUser.xaml", UriKind.Relative));
            this.TitleText = (TextBlock)this.FindName("TitleText");
            this.HeaderText = (TextBlock)this.FindName("HeaderText");
            this.ContentGrid = (Grid)this.FindName("ContentGrid");
            this.UsernameLabel = (TextBlock)this.FindName("UsernameLabel");
            this.UsernameBox = (TextBox)this.FindName("UsernameBox");
            this.PasswordLabel = (TextBlock)this.FindName("PasswordLabel");
            this.PasswordBox = (PasswordBox)this.FindName("PasswordBox");
            this.ConfirmPasswordLabel = (TextBlock)this.FindName("ConfirmPasswordLabel");
            this.ConfirmPasswordBox = (PasswordBox)this.FindName("ConfirmPasswordBox");
            this.EmailLabel = (TextBlock)this.FindName("EmailLabel");
            this.EmailBox = (TextBox)this.FindName("EmailBox");
            this.HintText = (TextBlock)this.FindName("HintText");
            this.SubmitButton = (Button)this.FindName("SubmitButton");
        }
    }
}
