/*
 * Shows the app name, the current player's name, a description and a list of server information.
 * Each new page stores itself in a static field that GetInstance returns. Every navigation to the
 * page rebuilds the texts, empties the list and asks the proxy for server info, adding one
 * AboutViewModel per callback.
 */
using Microsoft.Phone.Controls;
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace TheStockGame
{
    public sealed class About : PhoneApplicationPage
    {
        /// <summary>
        /// Holds the most recently constructed page and stays null until the first one is built.
        /// </summary>
        private static About instance;
        internal Grid LayoutGrid;
        internal TextBlock VersionText;
        internal TextBlock DescriptionText;
        internal ListBox InfoList;
        private bool contentLoaded;

        public About()
        {
            About.instance = this;
            this.InitializeComponent();
        }

        static About()
        {
        }

        public static About GetInstance()
        {
            return About.instance;
        }

        private void UpdateTexts()
        {
            this.VersionText.Text = LocalizedStrings.AppName() + LocalizedStrings.Dash() + LocalizedStrings.Space() + LocalizedStrings.Player() + LocalizedStrings.Colon() + LocalizedStrings.Space() + AppSettings.GetCurrentUser().Name;
            this.DescriptionText.Text = LocalizedStrings.SettingsAndFeedback();
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            this.UpdateTexts();
            // Emptying the list first keeps repeated visits from stacking duplicate rows before
            // the callback adds fresh ones.
            this.InfoList.Items.Clear();
            StockServiceProxy.GetInstance().FetchServerInfo(info => this.InfoList.Items.Add(new AboutViewModel(info)));
        }

        /// <summary>
        /// The named element fields stay null until this has run, and the contentLoaded flag turns
        /// later calls into no-ops.
        /// </summary>
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (this.contentLoaded)
                return;
            this.contentLoaded = true;
            Application.LoadComponent(this, new Uri(StringTable.Get(909586335), UriKind.Relative));
            this.LayoutGrid = (Grid)this.FindName(StringTable.Get(909586662));
            this.VersionText = (TextBlock)this.FindName(StringTable.Get(909586564));
            this.DescriptionText = (TextBlock)this.FindName(StringTable.Get(909586623));
            this.InfoList = (ListBox)this.FindName(StringTable.Get(909586340));
        }
    }
}
