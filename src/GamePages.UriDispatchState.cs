namespace TheStockGame
{
    public sealed partial class GamePages
    {
        private sealed partial class UriDispatchState
        {
            /// <summary>
            /// Keeps the push channel's uri in the settings.
            /// </summary>
            public void SaveChannelUri()
            {
                AppSettings.SetPushChannelUri(this.args.ChannelUri.ToString());
            }
        }
    }
}
