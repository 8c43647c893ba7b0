namespace TheStockGame.TheStockGameServiceReference {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TheStockGameServiceClient : System.ServiceModel.ClientBase<ITheStockGameService>, ITheStockGameService {
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginServerInfoDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndServerInfoDelegate;
        
        private System.Threading.SendOrPostCallback onServerInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginDummyStockDataYahooDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndDummyStockDataYahooDelegate;
        
        private System.Threading.SendOrPostCallback onDummyStockDataYahooCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginIsServerAvailableDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndIsServerAvailableDelegate;
        
        private System.Threading.SendOrPostCallback onIsServerAvailableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginAvailableDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndAvailableDelegate;
        
        private System.Threading.SendOrPostCallback onAvailableCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginCreateNewUserDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndCreateNewUserDelegate;
        
        private System.Threading.SendOrPostCallback onCreateNewUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginCreateNewUserEMailDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndCreateNewUserEMailDelegate;
        
        private System.Threading.SendOrPostCallback onCreateNewUserEMailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginDeleteUserDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndDeleteUserDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginCheckUserNameExistsDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndCheckUserNameExistsDelegate;
        
        private System.Threading.SendOrPostCallback onCheckUserNameExistsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginCheckUserDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndCheckUserDelegate;
        
        private System.Threading.SendOrPostCallback onCheckUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginPriceAndCurrencyFactorDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndPriceAndCurrencyFactorDelegate;
        
        private System.Threading.SendOrPostCallback onPriceAndCurrencyFactorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginLeaderBoardDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndLeaderBoardDelegate;
        
        private System.Threading.SendOrPostCallback onLeaderBoardCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginRankDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndRankDelegate;
        
        private System.Threading.SendOrPostCallback onRankCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginStocksDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndStocksDelegate;
        
        private System.Threading.SendOrPostCallback onStocksCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginCashDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndCashDelegate;
        
        private System.Threading.SendOrPostCallback onCashCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginBuyDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndBuyDelegate;
        
        private System.Threading.SendOrPostCallback onBuyCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginBuyLongDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndBuyLongDelegate;
        
        private System.Threading.SendOrPostCallback onBuyLongCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginBuyCommodityDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndBuyCommodityDelegate;
        
        private System.Threading.SendOrPostCallback onBuyCommodityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginSellDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndSellDelegate;
        
        private System.Threading.SendOrPostCallback onSellCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginSellCommodityDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndSellCommodityDelegate;
        
        private System.Threading.SendOrPostCallback onSellCommodityCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginHistoryDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onHistoryCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginInfoDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndInfoDelegate;
        
        private System.Threading.SendOrPostCallback onInfoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginPasswortRecoveryDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndPasswortRecoveryDelegate;
        
        private System.Threading.SendOrPostCallback onPasswortRecoveryCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginSetEMailDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndSetEMailDelegate;
        
        private System.Threading.SendOrPostCallback onSetEMailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginGetEMailDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndGetEMailDelegate;
        
        private System.Threading.SendOrPostCallback onGetEMailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginStocks4IndexDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndStocks4IndexDelegate;
        
        private System.Threading.SendOrPostCallback onStocks4IndexCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginIndexListDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndIndexListDelegate;
        
        private System.Threading.SendOrPostCallback onIndexListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginCommoditiesDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndCommoditiesDelegate;
        
        private System.Threading.SendOrPostCallback onCommoditiesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public TheStockGameServiceClient() : 
                base(ClientConfig.Binding(), ClientConfig.Address()) {
        }
        
        public TheStockGameServiceClient(string endpointConfigurationName) : 
                base(ClientConfig.Binding(endpointConfigurationName), ClientConfig.Address(endpointConfigurationName)) {
        }
        
        public TheStockGameServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(ClientConfig.Binding(endpointConfigurationName), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        public TheStockGameServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ClientConfig.Binding(endpointConfigurationName), remoteAddress) {
        }
        
        public TheStockGameServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException(global::StringTable.Get(909581519));
                }
            }
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginServerInfo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginServerInfo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string ITheStockGameService.EndServerInfo(System.IAsyncResult result) {
            return base.Channel.EndServerInfo(result);
        }
        
        private System.IAsyncResult OnBeginServerInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ITheStockGameService)(this)).BeginServerInfo(callback, asyncState);
        }
        
        private object[] OnEndServerInfo(System.IAsyncResult result) {
            string retVal = ((ITheStockGameService)(this)).EndServerInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnServerInfoCompleted(object state) {
            if ((this.ServerInfoCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.ServerInfoCompleted(this, new ServerInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<ServerInfoCompletedEventArgs> ServerInfoCompleted;
        
        public void ServerInfoAsync() {
            this.ServerInfoAsync(null);
        }
        
        public void ServerInfoAsync(object userState) {
            if ((this.onBeginServerInfoDelegate == null)) {
                this.onBeginServerInfoDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginServerInfo);
            }
            if ((this.onEndServerInfoDelegate == null)) {
                this.onEndServerInfoDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndServerInfo);
            }
            if ((this.onServerInfoCompletedDelegate == null)) {
                this.onServerInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnServerInfoCompleted);
            }
            base.InvokeAsync(this.onBeginServerInfoDelegate, null, this.onEndServerInfoDelegate, this.onServerInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginDummyStockDataYahoo(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDummyStockDataYahoo(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StockDataYahoo ITheStockGameService.EndDummyStockDataYahoo(System.IAsyncResult result) {
            return base.Channel.EndDummyStockDataYahoo(result);
        }
        
        private System.IAsyncResult OnBeginDummyStockDataYahoo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ITheStockGameService)(this)).BeginDummyStockDataYahoo(callback, asyncState);
        }
        
        private object[] OnEndDummyStockDataYahoo(System.IAsyncResult result) {
            StockDataYahoo retVal = ((ITheStockGameService)(this)).EndDummyStockDataYahoo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDummyStockDataYahooCompleted(object state) {
            if ((this.DummyStockDataYahooCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.DummyStockDataYahooCompleted(this, new DummyStockDataYahooCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<DummyStockDataYahooCompletedEventArgs> DummyStockDataYahooCompleted;
        
        public void DummyStockDataYahooAsync() {
            this.DummyStockDataYahooAsync(null);
        }
        
        public void DummyStockDataYahooAsync(object userState) {
            if ((this.onBeginDummyStockDataYahooDelegate == null)) {
                this.onBeginDummyStockDataYahooDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginDummyStockDataYahoo);
            }
            if ((this.onEndDummyStockDataYahooDelegate == null)) {
                this.onEndDummyStockDataYahooDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndDummyStockDataYahoo);
            }
            if ((this.onDummyStockDataYahooCompletedDelegate == null)) {
                this.onDummyStockDataYahooCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDummyStockDataYahooCompleted);
            }
            base.InvokeAsync(this.onBeginDummyStockDataYahooDelegate, null, this.onEndDummyStockDataYahooDelegate, this.onDummyStockDataYahooCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginIsServerAvailable(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsServerAvailable(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool ITheStockGameService.EndIsServerAvailable(System.IAsyncResult result) {
            return base.Channel.EndIsServerAvailable(result);
        }
        
        private System.IAsyncResult OnBeginIsServerAvailable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ITheStockGameService)(this)).BeginIsServerAvailable(callback, asyncState);
        }
        
        private object[] OnEndIsServerAvailable(System.IAsyncResult result) {
            bool retVal = ((ITheStockGameService)(this)).EndIsServerAvailable(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsServerAvailableCompleted(object state) {
            if ((this.IsServerAvailableCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.IsServerAvailableCompleted(this, new IsServerAvailableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<IsServerAvailableCompletedEventArgs> IsServerAvailableCompleted;
        
        public void IsServerAvailableAsync() {
            this.IsServerAvailableAsync(null);
        }
        
        public void IsServerAvailableAsync(object userState) {
            if ((this.onBeginIsServerAvailableDelegate == null)) {
                this.onBeginIsServerAvailableDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginIsServerAvailable);
            }
            if ((this.onEndIsServerAvailableDelegate == null)) {
                this.onEndIsServerAvailableDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndIsServerAvailable);
            }
            if ((this.onIsServerAvailableCompletedDelegate == null)) {
                this.onIsServerAvailableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsServerAvailableCompleted);
            }
            base.InvokeAsync(this.onBeginIsServerAvailableDelegate, null, this.onEndIsServerAvailableDelegate, this.onIsServerAvailableCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginAvailable(string version, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAvailable(version, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        double ITheStockGameService.EndAvailable(System.IAsyncResult result) {
            return base.Channel.EndAvailable(result);
        }
        
        private System.IAsyncResult OnBeginAvailable(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string version = ((string)(inValues[0]));
            return ((ITheStockGameService)(this)).BeginAvailable(version, callback, asyncState);
        }
        
        private object[] OnEndAvailable(System.IAsyncResult result) {
            double retVal = ((ITheStockGameService)(this)).EndAvailable(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAvailableCompleted(object state) {
            if ((this.AvailableCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.AvailableCompleted(this, new AvailableCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<AvailableCompletedEventArgs> AvailableCompleted;
        
        public void AvailableAsync(string version) {
            this.AvailableAsync(version, null);
        }
        
        public void AvailableAsync(string version, object userState) {
            if ((this.onBeginAvailableDelegate == null)) {
                this.onBeginAvailableDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginAvailable);
            }
            if ((this.onEndAvailableDelegate == null)) {
                this.onEndAvailableDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndAvailable);
            }
            if ((this.onAvailableCompletedDelegate == null)) {
                this.onAvailableCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAvailableCompleted);
            }
            base.InvokeAsync(this.onBeginAvailableDelegate, new object[] {
                        version}, this.onEndAvailableDelegate, this.onAvailableCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginCreateNewUser(string userName, string passwordMD5Core, string channel, string language, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateNewUser(userName, passwordMD5Core, channel, language, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        User ITheStockGameService.EndCreateNewUser(System.IAsyncResult result) {
            return base.Channel.EndCreateNewUser(result);
        }
        
        private System.IAsyncResult OnBeginCreateNewUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            string channel = ((string)(inValues[2]));
            string language = ((string)(inValues[3]));
            return ((ITheStockGameService)(this)).BeginCreateNewUser(userName, passwordMD5Core, channel, language, callback, asyncState);
        }
        
        private object[] OnEndCreateNewUser(System.IAsyncResult result) {
            User retVal = ((ITheStockGameService)(this)).EndCreateNewUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateNewUserCompleted(object state) {
            if ((this.CreateNewUserCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateNewUserCompleted(this, new CreateNewUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<CreateNewUserCompletedEventArgs> CreateNewUserCompleted;
        
        public void CreateNewUserAsync(string userName, string passwordMD5Core, string channel, string language) {
            this.CreateNewUserAsync(userName, passwordMD5Core, channel, language, null);
        }
        
        public void CreateNewUserAsync(string userName, string passwordMD5Core, string channel, string language, object userState) {
            if ((this.onBeginCreateNewUserDelegate == null)) {
                this.onBeginCreateNewUserDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginCreateNewUser);
            }
            if ((this.onEndCreateNewUserDelegate == null)) {
                this.onEndCreateNewUserDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndCreateNewUser);
            }
            if ((this.onCreateNewUserCompletedDelegate == null)) {
                this.onCreateNewUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateNewUserCompleted);
            }
            base.InvokeAsync(this.onBeginCreateNewUserDelegate, new object[] {
                        userName,
                        passwordMD5Core,
                        channel,
                        language}, this.onEndCreateNewUserDelegate, this.onCreateNewUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginCreateNewUserEMail(string userName, string passwordMD5Core, string channel, string language, string eMail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateNewUserEMail(userName, passwordMD5Core, channel, language, eMail, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        User ITheStockGameService.EndCreateNewUserEMail(System.IAsyncResult result) {
            return base.Channel.EndCreateNewUserEMail(result);
        }
        
        private System.IAsyncResult OnBeginCreateNewUserEMail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            string channel = ((string)(inValues[2]));
            string language = ((string)(inValues[3]));
            string eMail = ((string)(inValues[4]));
            return ((ITheStockGameService)(this)).BeginCreateNewUserEMail(userName, passwordMD5Core, channel, language, eMail, callback, asyncState);
        }
        
        private object[] OnEndCreateNewUserEMail(System.IAsyncResult result) {
            User retVal = ((ITheStockGameService)(this)).EndCreateNewUserEMail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateNewUserEMailCompleted(object state) {
            if ((this.CreateNewUserEMailCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateNewUserEMailCompleted(this, new CreateNewUserEMailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<CreateNewUserEMailCompletedEventArgs> CreateNewUserEMailCompleted;
        
        public void CreateNewUserEMailAsync(string userName, string passwordMD5Core, string channel, string language, string eMail) {
            this.CreateNewUserEMailAsync(userName, passwordMD5Core, channel, language, eMail, null);
        }
        
        public void CreateNewUserEMailAsync(string userName, string passwordMD5Core, string channel, string language, string eMail, object userState) {
            if ((this.onBeginCreateNewUserEMailDelegate == null)) {
                this.onBeginCreateNewUserEMailDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginCreateNewUserEMail);
            }
            if ((this.onEndCreateNewUserEMailDelegate == null)) {
                this.onEndCreateNewUserEMailDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndCreateNewUserEMail);
            }
            if ((this.onCreateNewUserEMailCompletedDelegate == null)) {
                this.onCreateNewUserEMailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateNewUserEMailCompleted);
            }
            base.InvokeAsync(this.onBeginCreateNewUserEMailDelegate, new object[] {
                        userName,
                        passwordMD5Core,
                        channel,
                        language,
                        eMail}, this.onEndCreateNewUserEMailDelegate, this.onCreateNewUserEMailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginDeleteUser(string userName, string passwordMD5Core, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteUser(userName, passwordMD5Core, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool ITheStockGameService.EndDeleteUser(System.IAsyncResult result) {
            return base.Channel.EndDeleteUser(result);
        }
        
        private System.IAsyncResult OnBeginDeleteUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            return ((ITheStockGameService)(this)).BeginDeleteUser(userName, passwordMD5Core, callback, asyncState);
        }
        
        private object[] OnEndDeleteUser(System.IAsyncResult result) {
            bool retVal = ((ITheStockGameService)(this)).EndDeleteUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnDeleteUserCompleted(object state) {
            if ((this.DeleteUserCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteUserCompleted(this, new DeleteUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<DeleteUserCompletedEventArgs> DeleteUserCompleted;
        
        public void DeleteUserAsync(string userName, string passwordMD5Core) {
            this.DeleteUserAsync(userName, passwordMD5Core, null);
        }
        
        public void DeleteUserAsync(string userName, string passwordMD5Core, object userState) {
            if ((this.onBeginDeleteUserDelegate == null)) {
                this.onBeginDeleteUserDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginDeleteUser);
            }
            if ((this.onEndDeleteUserDelegate == null)) {
                this.onEndDeleteUserDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndDeleteUser);
            }
            if ((this.onDeleteUserCompletedDelegate == null)) {
                this.onDeleteUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteUserCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteUserDelegate, new object[] {
                        userName,
                        passwordMD5Core}, this.onEndDeleteUserDelegate, this.onDeleteUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginCheckUserNameExists(string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckUserNameExists(userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool ITheStockGameService.EndCheckUserNameExists(System.IAsyncResult result) {
            return base.Channel.EndCheckUserNameExists(result);
        }
        
        private System.IAsyncResult OnBeginCheckUserNameExists(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            return ((ITheStockGameService)(this)).BeginCheckUserNameExists(userName, callback, asyncState);
        }
        
        private object[] OnEndCheckUserNameExists(System.IAsyncResult result) {
            bool retVal = ((ITheStockGameService)(this)).EndCheckUserNameExists(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckUserNameExistsCompleted(object state) {
            if ((this.CheckUserNameExistsCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckUserNameExistsCompleted(this, new CheckUserNameExistsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<CheckUserNameExistsCompletedEventArgs> CheckUserNameExistsCompleted;
        
        public void CheckUserNameExistsAsync(string userName) {
            this.CheckUserNameExistsAsync(userName, null);
        }
        
        public void CheckUserNameExistsAsync(string userName, object userState) {
            if ((this.onBeginCheckUserNameExistsDelegate == null)) {
                this.onBeginCheckUserNameExistsDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginCheckUserNameExists);
            }
            if ((this.onEndCheckUserNameExistsDelegate == null)) {
                this.onEndCheckUserNameExistsDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndCheckUserNameExists);
            }
            if ((this.onCheckUserNameExistsCompletedDelegate == null)) {
                this.onCheckUserNameExistsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckUserNameExistsCompleted);
            }
            base.InvokeAsync(this.onBeginCheckUserNameExistsDelegate, new object[] {
                        userName}, this.onEndCheckUserNameExistsDelegate, this.onCheckUserNameExistsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginCheckUser(string userName, string passwordMD5Core, string channel, string language, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCheckUser(userName, passwordMD5Core, channel, language, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        User ITheStockGameService.EndCheckUser(System.IAsyncResult result) {
            return base.Channel.EndCheckUser(result);
        }
        
        private System.IAsyncResult OnBeginCheckUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            string channel = ((string)(inValues[2]));
            string language = ((string)(inValues[3]));
            return ((ITheStockGameService)(this)).BeginCheckUser(userName, passwordMD5Core, channel, language, callback, asyncState);
        }
        
        private object[] OnEndCheckUser(System.IAsyncResult result) {
            User retVal = ((ITheStockGameService)(this)).EndCheckUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCheckUserCompleted(object state) {
            if ((this.CheckUserCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.CheckUserCompleted(this, new CheckUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<CheckUserCompletedEventArgs> CheckUserCompleted;
        
        public void CheckUserAsync(string userName, string passwordMD5Core, string channel, string language) {
            this.CheckUserAsync(userName, passwordMD5Core, channel, language, null);
        }
        
        public void CheckUserAsync(string userName, string passwordMD5Core, string channel, string language, object userState) {
            if ((this.onBeginCheckUserDelegate == null)) {
                this.onBeginCheckUserDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginCheckUser);
            }
            if ((this.onEndCheckUserDelegate == null)) {
                this.onEndCheckUserDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndCheckUser);
            }
            if ((this.onCheckUserCompletedDelegate == null)) {
                this.onCheckUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCheckUserCompleted);
            }
            base.InvokeAsync(this.onBeginCheckUserDelegate, new object[] {
                        userName,
                        passwordMD5Core,
                        channel,
                        language}, this.onEndCheckUserDelegate, this.onCheckUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginPriceAndCurrencyFactor(System.Collections.ObjectModel.ObservableCollection<TinyStock> tinyStocks, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPriceAndCurrencyFactor(tinyStocks, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<TinyStock> ITheStockGameService.EndPriceAndCurrencyFactor(System.IAsyncResult result) {
            return base.Channel.EndPriceAndCurrencyFactor(result);
        }
        
        private System.IAsyncResult OnBeginPriceAndCurrencyFactor(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<TinyStock> tinyStocks = ((System.Collections.ObjectModel.ObservableCollection<TinyStock>)(inValues[0]));
            return ((ITheStockGameService)(this)).BeginPriceAndCurrencyFactor(tinyStocks, callback, asyncState);
        }
        
        private object[] OnEndPriceAndCurrencyFactor(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<TinyStock> retVal = ((ITheStockGameService)(this)).EndPriceAndCurrencyFactor(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPriceAndCurrencyFactorCompleted(object state) {
            if ((this.PriceAndCurrencyFactorCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.PriceAndCurrencyFactorCompleted(this, new PriceAndCurrencyFactorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<PriceAndCurrencyFactorCompletedEventArgs> PriceAndCurrencyFactorCompleted;
        
        public void PriceAndCurrencyFactorAsync(System.Collections.ObjectModel.ObservableCollection<TinyStock> tinyStocks) {
            this.PriceAndCurrencyFactorAsync(tinyStocks, null);
        }
        
        public void PriceAndCurrencyFactorAsync(System.Collections.ObjectModel.ObservableCollection<TinyStock> tinyStocks, object userState) {
            if ((this.onBeginPriceAndCurrencyFactorDelegate == null)) {
                this.onBeginPriceAndCurrencyFactorDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginPriceAndCurrencyFactor);
            }
            if ((this.onEndPriceAndCurrencyFactorDelegate == null)) {
                this.onEndPriceAndCurrencyFactorDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndPriceAndCurrencyFactor);
            }
            if ((this.onPriceAndCurrencyFactorCompletedDelegate == null)) {
                this.onPriceAndCurrencyFactorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPriceAndCurrencyFactorCompleted);
            }
            base.InvokeAsync(this.onBeginPriceAndCurrencyFactorDelegate, new object[] {
                        tinyStocks}, this.onEndPriceAndCurrencyFactorDelegate, this.onPriceAndCurrencyFactorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginLeaderBoard(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLeaderBoard(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<LeaderBoardData> ITheStockGameService.EndLeaderBoard(System.IAsyncResult result) {
            return base.Channel.EndLeaderBoard(result);
        }
        
        private System.IAsyncResult OnBeginLeaderBoard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ITheStockGameService)(this)).BeginLeaderBoard(callback, asyncState);
        }
        
        private object[] OnEndLeaderBoard(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<LeaderBoardData> retVal = ((ITheStockGameService)(this)).EndLeaderBoard(result);
            return new object[] {
                    retVal};
        }
        
        private void OnLeaderBoardCompleted(object state) {
            if ((this.LeaderBoardCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.LeaderBoardCompleted(this, new LeaderBoardCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<LeaderBoardCompletedEventArgs> LeaderBoardCompleted;
        
        public void LeaderBoardAsync() {
            this.LeaderBoardAsync(null);
        }
        
        public void LeaderBoardAsync(object userState) {
            if ((this.onBeginLeaderBoardDelegate == null)) {
                this.onBeginLeaderBoardDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginLeaderBoard);
            }
            if ((this.onEndLeaderBoardDelegate == null)) {
                this.onEndLeaderBoardDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndLeaderBoard);
            }
            if ((this.onLeaderBoardCompletedDelegate == null)) {
                this.onLeaderBoardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLeaderBoardCompleted);
            }
            base.InvokeAsync(this.onBeginLeaderBoardDelegate, null, this.onEndLeaderBoardDelegate, this.onLeaderBoardCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginRank(string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRank(userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int ITheStockGameService.EndRank(System.IAsyncResult result) {
            return base.Channel.EndRank(result);
        }
        
        private System.IAsyncResult OnBeginRank(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            return ((ITheStockGameService)(this)).BeginRank(userName, callback, asyncState);
        }
        
        private object[] OnEndRank(System.IAsyncResult result) {
            int retVal = ((ITheStockGameService)(this)).EndRank(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRankCompleted(object state) {
            if ((this.RankCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.RankCompleted(this, new RankCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<RankCompletedEventArgs> RankCompleted;
        
        public void RankAsync(string userName) {
            this.RankAsync(userName, null);
        }
        
        public void RankAsync(string userName, object userState) {
            if ((this.onBeginRankDelegate == null)) {
                this.onBeginRankDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginRank);
            }
            if ((this.onEndRankDelegate == null)) {
                this.onEndRankDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndRank);
            }
            if ((this.onRankCompletedDelegate == null)) {
                this.onRankCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRankCompleted);
            }
            base.InvokeAsync(this.onBeginRankDelegate, new object[] {
                        userName}, this.onEndRankDelegate, this.onRankCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginStocks(string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStocks(userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        StocksCash ITheStockGameService.EndStocks(System.IAsyncResult result) {
            return base.Channel.EndStocks(result);
        }
        
        private System.IAsyncResult OnBeginStocks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            return ((ITheStockGameService)(this)).BeginStocks(userName, callback, asyncState);
        }
        
        private object[] OnEndStocks(System.IAsyncResult result) {
            StocksCash retVal = ((ITheStockGameService)(this)).EndStocks(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStocksCompleted(object state) {
            if ((this.StocksCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.StocksCompleted(this, new StocksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<StocksCompletedEventArgs> StocksCompleted;
        
        public void StocksAsync(string userName) {
            this.StocksAsync(userName, null);
        }
        
        public void StocksAsync(string userName, object userState) {
            if ((this.onBeginStocksDelegate == null)) {
                this.onBeginStocksDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginStocks);
            }
            if ((this.onEndStocksDelegate == null)) {
                this.onEndStocksDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndStocks);
            }
            if ((this.onStocksCompletedDelegate == null)) {
                this.onStocksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStocksCompleted);
            }
            base.InvokeAsync(this.onBeginStocksDelegate, new object[] {
                        userName}, this.onEndStocksDelegate, this.onStocksCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginCash(string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCash(userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        double ITheStockGameService.EndCash(System.IAsyncResult result) {
            return base.Channel.EndCash(result);
        }
        
        private System.IAsyncResult OnBeginCash(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            return ((ITheStockGameService)(this)).BeginCash(userName, callback, asyncState);
        }
        
        private object[] OnEndCash(System.IAsyncResult result) {
            double retVal = ((ITheStockGameService)(this)).EndCash(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCashCompleted(object state) {
            if ((this.CashCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.CashCompleted(this, new CashCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<CashCompletedEventArgs> CashCompleted;
        
        public void CashAsync(string userName) {
            this.CashAsync(userName, null);
        }
        
        public void CashAsync(string userName, object userState) {
            if ((this.onBeginCashDelegate == null)) {
                this.onBeginCashDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginCash);
            }
            if ((this.onEndCashDelegate == null)) {
                this.onEndCashDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndCash);
            }
            if ((this.onCashCompletedDelegate == null)) {
                this.onCashCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCashCompleted);
            }
            base.InvokeAsync(this.onBeginCashDelegate, new object[] {
                        userName}, this.onEndCashDelegate, this.onCashCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginBuy(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBuy(userName, passwordMD5Core, stock, nrOfTrades4Trial, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        double ITheStockGameService.EndBuy(System.IAsyncResult result) {
            return base.Channel.EndBuy(result);
        }
        
        private System.IAsyncResult OnBeginBuy(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            Stock stock = ((Stock)(inValues[2]));
            int nrOfTrades4Trial = ((int)(inValues[3]));
            return ((ITheStockGameService)(this)).BeginBuy(userName, passwordMD5Core, stock, nrOfTrades4Trial, callback, asyncState);
        }
        
        private object[] OnEndBuy(System.IAsyncResult result) {
            double retVal = ((ITheStockGameService)(this)).EndBuy(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBuyCompleted(object state) {
            if ((this.BuyCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.BuyCompleted(this, new BuyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<BuyCompletedEventArgs> BuyCompleted;
        
        public void BuyAsync(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial) {
            this.BuyAsync(userName, passwordMD5Core, stock, nrOfTrades4Trial, null);
        }
        
        public void BuyAsync(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, object userState) {
            if ((this.onBeginBuyDelegate == null)) {
                this.onBeginBuyDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginBuy);
            }
            if ((this.onEndBuyDelegate == null)) {
                this.onEndBuyDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndBuy);
            }
            if ((this.onBuyCompletedDelegate == null)) {
                this.onBuyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBuyCompleted);
            }
            base.InvokeAsync(this.onBeginBuyDelegate, new object[] {
                        userName,
                        passwordMD5Core,
                        stock,
                        nrOfTrades4Trial}, this.onEndBuyDelegate, this.onBuyCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginBuyLong(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, long number, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBuyLong(userName, passwordMD5Core, stock, nrOfTrades4Trial, number, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        double ITheStockGameService.EndBuyLong(System.IAsyncResult result) {
            return base.Channel.EndBuyLong(result);
        }
        
        private System.IAsyncResult OnBeginBuyLong(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            Stock stock = ((Stock)(inValues[2]));
            int nrOfTrades4Trial = ((int)(inValues[3]));
            long number = ((long)(inValues[4]));
            return ((ITheStockGameService)(this)).BeginBuyLong(userName, passwordMD5Core, stock, nrOfTrades4Trial, number, callback, asyncState);
        }
        
        private object[] OnEndBuyLong(System.IAsyncResult result) {
            double retVal = ((ITheStockGameService)(this)).EndBuyLong(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBuyLongCompleted(object state) {
            if ((this.BuyLongCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.BuyLongCompleted(this, new BuyLongCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<BuyLongCompletedEventArgs> BuyLongCompleted;
        
        public void BuyLongAsync(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, long number) {
            this.BuyLongAsync(userName, passwordMD5Core, stock, nrOfTrades4Trial, number, null);
        }
        
        public void BuyLongAsync(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, long number, object userState) {
            if ((this.onBeginBuyLongDelegate == null)) {
                this.onBeginBuyLongDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginBuyLong);
            }
            if ((this.onEndBuyLongDelegate == null)) {
                this.onEndBuyLongDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndBuyLong);
            }
            if ((this.onBuyLongCompletedDelegate == null)) {
                this.onBuyLongCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBuyLongCompleted);
            }
            base.InvokeAsync(this.onBeginBuyLongDelegate, new object[] {
                        userName,
                        passwordMD5Core,
                        stock,
                        nrOfTrades4Trial,
                        number}, this.onEndBuyLongDelegate, this.onBuyLongCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginBuyCommodity(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginBuyCommodity(userName, passwordMD5Core, stock, nrOfTrades4Trial, invest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        double ITheStockGameService.EndBuyCommodity(System.IAsyncResult result) {
            return base.Channel.EndBuyCommodity(result);
        }
        
        private System.IAsyncResult OnBeginBuyCommodity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            Stock stock = ((Stock)(inValues[2]));
            int nrOfTrades4Trial = ((int)(inValues[3]));
            double invest = ((double)(inValues[4]));
            return ((ITheStockGameService)(this)).BeginBuyCommodity(userName, passwordMD5Core, stock, nrOfTrades4Trial, invest, callback, asyncState);
        }
        
        private object[] OnEndBuyCommodity(System.IAsyncResult result) {
            double retVal = ((ITheStockGameService)(this)).EndBuyCommodity(result);
            return new object[] {
                    retVal};
        }
        
        private void OnBuyCommodityCompleted(object state) {
            if ((this.BuyCommodityCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.BuyCommodityCompleted(this, new BuyCommodityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<BuyCommodityCompletedEventArgs> BuyCommodityCompleted;
        
        public void BuyCommodityAsync(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest) {
            this.BuyCommodityAsync(userName, passwordMD5Core, stock, nrOfTrades4Trial, invest, null);
        }
        
        public void BuyCommodityAsync(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest, object userState) {
            if ((this.onBeginBuyCommodityDelegate == null)) {
                this.onBeginBuyCommodityDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginBuyCommodity);
            }
            if ((this.onEndBuyCommodityDelegate == null)) {
                this.onEndBuyCommodityDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndBuyCommodity);
            }
            if ((this.onBuyCommodityCompletedDelegate == null)) {
                this.onBuyCommodityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnBuyCommodityCompleted);
            }
            base.InvokeAsync(this.onBeginBuyCommodityDelegate, new object[] {
                        userName,
                        passwordMD5Core,
                        stock,
                        nrOfTrades4Trial,
                        invest}, this.onEndBuyCommodityDelegate, this.onBuyCommodityCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginSell(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSell(userName, passwordMD5Core, stock, nrOfTrades4Trial, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        double ITheStockGameService.EndSell(System.IAsyncResult result) {
            return base.Channel.EndSell(result);
        }
        
        private System.IAsyncResult OnBeginSell(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            Stock stock = ((Stock)(inValues[2]));
            int nrOfTrades4Trial = ((int)(inValues[3]));
            return ((ITheStockGameService)(this)).BeginSell(userName, passwordMD5Core, stock, nrOfTrades4Trial, callback, asyncState);
        }
        
        private object[] OnEndSell(System.IAsyncResult result) {
            double retVal = ((ITheStockGameService)(this)).EndSell(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSellCompleted(object state) {
            if ((this.SellCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.SellCompleted(this, new SellCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<SellCompletedEventArgs> SellCompleted;
        
        public void SellAsync(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial) {
            this.SellAsync(userName, passwordMD5Core, stock, nrOfTrades4Trial, null);
        }
        
        public void SellAsync(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, object userState) {
            if ((this.onBeginSellDelegate == null)) {
                this.onBeginSellDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginSell);
            }
            if ((this.onEndSellDelegate == null)) {
                this.onEndSellDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndSell);
            }
            if ((this.onSellCompletedDelegate == null)) {
                this.onSellCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSellCompleted);
            }
            base.InvokeAsync(this.onBeginSellDelegate, new object[] {
                        userName,
                        passwordMD5Core,
                        stock,
                        nrOfTrades4Trial}, this.onEndSellDelegate, this.onSellCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginSellCommodity(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSellCommodity(userName, passwordMD5Core, stock, nrOfTrades4Trial, invest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        double ITheStockGameService.EndSellCommodity(System.IAsyncResult result) {
            return base.Channel.EndSellCommodity(result);
        }
        
        private System.IAsyncResult OnBeginSellCommodity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            Stock stock = ((Stock)(inValues[2]));
            int nrOfTrades4Trial = ((int)(inValues[3]));
            double invest = ((double)(inValues[4]));
            return ((ITheStockGameService)(this)).BeginSellCommodity(userName, passwordMD5Core, stock, nrOfTrades4Trial, invest, callback, asyncState);
        }
        
        private object[] OnEndSellCommodity(System.IAsyncResult result) {
            double retVal = ((ITheStockGameService)(this)).EndSellCommodity(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSellCommodityCompleted(object state) {
            if ((this.SellCommodityCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.SellCommodityCompleted(this, new SellCommodityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<SellCommodityCompletedEventArgs> SellCommodityCompleted;
        
        public void SellCommodityAsync(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest) {
            this.SellCommodityAsync(userName, passwordMD5Core, stock, nrOfTrades4Trial, invest, null);
        }
        
        public void SellCommodityAsync(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest, object userState) {
            if ((this.onBeginSellCommodityDelegate == null)) {
                this.onBeginSellCommodityDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginSellCommodity);
            }
            if ((this.onEndSellCommodityDelegate == null)) {
                this.onEndSellCommodityDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndSellCommodity);
            }
            if ((this.onSellCommodityCompletedDelegate == null)) {
                this.onSellCommodityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSellCommodityCompleted);
            }
            base.InvokeAsync(this.onBeginSellCommodityDelegate, new object[] {
                        userName,
                        passwordMD5Core,
                        stock,
                        nrOfTrades4Trial,
                        invest}, this.onEndSellCommodityDelegate, this.onSellCommodityCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginHistory(string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHistory(userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<DateSum> ITheStockGameService.EndHistory(System.IAsyncResult result) {
            return base.Channel.EndHistory(result);
        }
        
        private System.IAsyncResult OnBeginHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            return ((ITheStockGameService)(this)).BeginHistory(userName, callback, asyncState);
        }
        
        private object[] OnEndHistory(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<DateSum> retVal = ((ITheStockGameService)(this)).EndHistory(result);
            return new object[] {
                    retVal};
        }
        
        private void OnHistoryCompleted(object state) {
            if ((this.HistoryCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.HistoryCompleted(this, new HistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<HistoryCompletedEventArgs> HistoryCompleted;
        
        public void HistoryAsync(string userName) {
            this.HistoryAsync(userName, null);
        }
        
        public void HistoryAsync(string userName, object userState) {
            if ((this.onBeginHistoryDelegate == null)) {
                this.onBeginHistoryDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginHistory);
            }
            if ((this.onEndHistoryDelegate == null)) {
                this.onEndHistoryDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndHistory);
            }
            if ((this.onHistoryCompletedDelegate == null)) {
                this.onHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHistoryCompleted);
            }
            base.InvokeAsync(this.onBeginHistoryDelegate, new object[] {
                        userName}, this.onEndHistoryDelegate, this.onHistoryCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginInfo(string language, string userName, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginInfo(language, userName, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<string> ITheStockGameService.EndInfo(System.IAsyncResult result) {
            return base.Channel.EndInfo(result);
        }
        
        private System.IAsyncResult OnBeginInfo(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string language = ((string)(inValues[0]));
            string userName = ((string)(inValues[1]));
            return ((ITheStockGameService)(this)).BeginInfo(language, userName, callback, asyncState);
        }
        
        private object[] OnEndInfo(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = ((ITheStockGameService)(this)).EndInfo(result);
            return new object[] {
                    retVal};
        }
        
        private void OnInfoCompleted(object state) {
            if ((this.InfoCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.InfoCompleted(this, new InfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<InfoCompletedEventArgs> InfoCompleted;
        
        public void InfoAsync(string language, string userName) {
            this.InfoAsync(language, userName, null);
        }
        
        public void InfoAsync(string language, string userName, object userState) {
            if ((this.onBeginInfoDelegate == null)) {
                this.onBeginInfoDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginInfo);
            }
            if ((this.onEndInfoDelegate == null)) {
                this.onEndInfoDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndInfo);
            }
            if ((this.onInfoCompletedDelegate == null)) {
                this.onInfoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInfoCompleted);
            }
            base.InvokeAsync(this.onBeginInfoDelegate, new object[] {
                        language,
                        userName}, this.onEndInfoDelegate, this.onInfoCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginPasswortRecovery(string eMail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPasswortRecovery(eMail, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool ITheStockGameService.EndPasswortRecovery(System.IAsyncResult result) {
            return base.Channel.EndPasswortRecovery(result);
        }
        
        private System.IAsyncResult OnBeginPasswortRecovery(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string eMail = ((string)(inValues[0]));
            return ((ITheStockGameService)(this)).BeginPasswortRecovery(eMail, callback, asyncState);
        }
        
        private object[] OnEndPasswortRecovery(System.IAsyncResult result) {
            bool retVal = ((ITheStockGameService)(this)).EndPasswortRecovery(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPasswortRecoveryCompleted(object state) {
            if ((this.PasswortRecoveryCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.PasswortRecoveryCompleted(this, new PasswortRecoveryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<PasswortRecoveryCompletedEventArgs> PasswortRecoveryCompleted;
        
        public void PasswortRecoveryAsync(string eMail) {
            this.PasswortRecoveryAsync(eMail, null);
        }
        
        public void PasswortRecoveryAsync(string eMail, object userState) {
            if ((this.onBeginPasswortRecoveryDelegate == null)) {
                this.onBeginPasswortRecoveryDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginPasswortRecovery);
            }
            if ((this.onEndPasswortRecoveryDelegate == null)) {
                this.onEndPasswortRecoveryDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndPasswortRecovery);
            }
            if ((this.onPasswortRecoveryCompletedDelegate == null)) {
                this.onPasswortRecoveryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPasswortRecoveryCompleted);
            }
            base.InvokeAsync(this.onBeginPasswortRecoveryDelegate, new object[] {
                        eMail}, this.onEndPasswortRecoveryDelegate, this.onPasswortRecoveryCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginSetEMail(string userName, string passwordMD5Core, string eMail, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetEMail(userName, passwordMD5Core, eMail, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool ITheStockGameService.EndSetEMail(System.IAsyncResult result) {
            return base.Channel.EndSetEMail(result);
        }
        
        private System.IAsyncResult OnBeginSetEMail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            string eMail = ((string)(inValues[2]));
            return ((ITheStockGameService)(this)).BeginSetEMail(userName, passwordMD5Core, eMail, callback, asyncState);
        }
        
        private object[] OnEndSetEMail(System.IAsyncResult result) {
            bool retVal = ((ITheStockGameService)(this)).EndSetEMail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetEMailCompleted(object state) {
            if ((this.SetEMailCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.SetEMailCompleted(this, new SetEMailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<SetEMailCompletedEventArgs> SetEMailCompleted;
        
        public void SetEMailAsync(string userName, string passwordMD5Core, string eMail) {
            this.SetEMailAsync(userName, passwordMD5Core, eMail, null);
        }
        
        public void SetEMailAsync(string userName, string passwordMD5Core, string eMail, object userState) {
            if ((this.onBeginSetEMailDelegate == null)) {
                this.onBeginSetEMailDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginSetEMail);
            }
            if ((this.onEndSetEMailDelegate == null)) {
                this.onEndSetEMailDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndSetEMail);
            }
            if ((this.onSetEMailCompletedDelegate == null)) {
                this.onSetEMailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetEMailCompleted);
            }
            base.InvokeAsync(this.onBeginSetEMailDelegate, new object[] {
                        userName,
                        passwordMD5Core,
                        eMail}, this.onEndSetEMailDelegate, this.onSetEMailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginGetEMail(string userName, string passwordMD5Core, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEMail(userName, passwordMD5Core, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string ITheStockGameService.EndGetEMail(System.IAsyncResult result) {
            return base.Channel.EndGetEMail(result);
        }
        
        private System.IAsyncResult OnBeginGetEMail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string passwordMD5Core = ((string)(inValues[1]));
            return ((ITheStockGameService)(this)).BeginGetEMail(userName, passwordMD5Core, callback, asyncState);
        }
        
        private object[] OnEndGetEMail(System.IAsyncResult result) {
            string retVal = ((ITheStockGameService)(this)).EndGetEMail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetEMailCompleted(object state) {
            if ((this.GetEMailCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEMailCompleted(this, new GetEMailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<GetEMailCompletedEventArgs> GetEMailCompleted;
        
        public void GetEMailAsync(string userName, string passwordMD5Core) {
            this.GetEMailAsync(userName, passwordMD5Core, null);
        }
        
        public void GetEMailAsync(string userName, string passwordMD5Core, object userState) {
            if ((this.onBeginGetEMailDelegate == null)) {
                this.onBeginGetEMailDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginGetEMail);
            }
            if ((this.onEndGetEMailDelegate == null)) {
                this.onEndGetEMailDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndGetEMail);
            }
            if ((this.onGetEMailCompletedDelegate == null)) {
                this.onGetEMailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEMailCompleted);
            }
            base.InvokeAsync(this.onBeginGetEMailDelegate, new object[] {
                        userName,
                        passwordMD5Core}, this.onEndGetEMailDelegate, this.onGetEMailCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginStocks4Index(string index, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginStocks4Index(index, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<string> ITheStockGameService.EndStocks4Index(System.IAsyncResult result) {
            return base.Channel.EndStocks4Index(result);
        }
        
        private System.IAsyncResult OnBeginStocks4Index(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string index = ((string)(inValues[0]));
            return ((ITheStockGameService)(this)).BeginStocks4Index(index, callback, asyncState);
        }
        
        private object[] OnEndStocks4Index(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = ((ITheStockGameService)(this)).EndStocks4Index(result);
            return new object[] {
                    retVal};
        }
        
        private void OnStocks4IndexCompleted(object state) {
            if ((this.Stocks4IndexCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.Stocks4IndexCompleted(this, new Stocks4IndexCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<Stocks4IndexCompletedEventArgs> Stocks4IndexCompleted;
        
        public void Stocks4IndexAsync(string index) {
            this.Stocks4IndexAsync(index, null);
        }
        
        public void Stocks4IndexAsync(string index, object userState) {
            if ((this.onBeginStocks4IndexDelegate == null)) {
                this.onBeginStocks4IndexDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginStocks4Index);
            }
            if ((this.onEndStocks4IndexDelegate == null)) {
                this.onEndStocks4IndexDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndStocks4Index);
            }
            if ((this.onStocks4IndexCompletedDelegate == null)) {
                this.onStocks4IndexCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnStocks4IndexCompleted);
            }
            base.InvokeAsync(this.onBeginStocks4IndexDelegate, new object[] {
                        index}, this.onEndStocks4IndexDelegate, this.onStocks4IndexCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginIndexList(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIndexList(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<string> ITheStockGameService.EndIndexList(System.IAsyncResult result) {
            return base.Channel.EndIndexList(result);
        }
        
        private System.IAsyncResult OnBeginIndexList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ITheStockGameService)(this)).BeginIndexList(callback, asyncState);
        }
        
        private object[] OnEndIndexList(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = ((ITheStockGameService)(this)).EndIndexList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIndexListCompleted(object state) {
            if ((this.IndexListCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.IndexListCompleted(this, new IndexListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<IndexListCompletedEventArgs> IndexListCompleted;
        
        public void IndexListAsync() {
            this.IndexListAsync(null);
        }
        
        public void IndexListAsync(object userState) {
            if ((this.onBeginIndexListDelegate == null)) {
                this.onBeginIndexListDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginIndexList);
            }
            if ((this.onEndIndexListDelegate == null)) {
                this.onEndIndexListDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndIndexList);
            }
            if ((this.onIndexListCompletedDelegate == null)) {
                this.onIndexListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIndexListCompleted);
            }
            base.InvokeAsync(this.onBeginIndexListDelegate, null, this.onEndIndexListDelegate, this.onIndexListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ITheStockGameService.BeginCommodities(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCommodities(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<string> ITheStockGameService.EndCommodities(System.IAsyncResult result) {
            return base.Channel.EndCommodities(result);
        }
        
        private System.IAsyncResult OnBeginCommodities(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ITheStockGameService)(this)).BeginCommodities(callback, asyncState);
        }
        
        private object[] OnEndCommodities(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<string> retVal = ((ITheStockGameService)(this)).EndCommodities(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCommoditiesCompleted(object state) {
            if ((this.CommoditiesCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.CommoditiesCompleted(this, new CommoditiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<CommoditiesCompletedEventArgs> CommoditiesCompleted;
        
        public void CommoditiesAsync() {
            this.CommoditiesAsync(null);
        }
        
        public void CommoditiesAsync(object userState) {
            if ((this.onBeginCommoditiesDelegate == null)) {
                this.onBeginCommoditiesDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginCommodities);
            }
            if ((this.onEndCommoditiesDelegate == null)) {
                this.onEndCommoditiesDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndCommodities);
            }
            if ((this.onCommoditiesCompletedDelegate == null)) {
                this.onCommoditiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCommoditiesCompleted);
            }
            base.InvokeAsync(this.onBeginCommoditiesDelegate, null, this.onEndCommoditiesDelegate, this.onCommoditiesCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ITheStockGameService>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<ITheStockGameService>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override ITheStockGameService CreateChannel() {
            return new TheStockGameChannel(this);
        }

        private sealed class TheStockGameChannel : System.ServiceModel.ClientBase<ITheStockGameService>.ChannelBase<ITheStockGameService>, ITheStockGameService {
            public TheStockGameChannel(System.ServiceModel.ClientBase<ITheStockGameService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginServerInfo(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581569), _args, callback, asyncState);
                return _result;
            }
            
            public string EndServerInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke(global::StringTable.Get(909581569), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDummyStockDataYahoo(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581622), _args, callback, asyncState);
                return _result;
            }
            
            public StockDataYahoo EndDummyStockDataYahoo(System.IAsyncResult result) {
                object[] _args = new object[0];
                StockDataYahoo _result = ((StockDataYahoo)(base.EndInvoke(global::StringTable.Get(909581622), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginIsServerAvailable(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581612), _args, callback, asyncState);
                return _result;
            }
            
            public bool EndIsServerAvailable(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke(global::StringTable.Get(909581612), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAvailable(string version, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = version;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581764), _args, callback, asyncState);
                return _result;
            }
            
            public double EndAvailable(System.IAsyncResult result) {
                object[] _args = new object[0];
                double _result = ((double)(base.EndInvoke(global::StringTable.Get(909581764), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCreateNewUser(string userName, string passwordMD5Core, string channel, string language, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                _args[2] = channel;
                _args[3] = language;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909584958), _args, callback, asyncState);
                return _result;
            }
            
            public User EndCreateNewUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                User _result = ((User)(base.EndInvoke(global::StringTable.Get(909584958), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCreateNewUserEMail(string userName, string passwordMD5Core, string channel, string language, string eMail, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                _args[2] = channel;
                _args[3] = language;
                _args[4] = eMail;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581812), _args, callback, asyncState);
                return _result;
            }
            
            public User EndCreateNewUserEMail(System.IAsyncResult result) {
                object[] _args = new object[0];
                User _result = ((User)(base.EndInvoke(global::StringTable.Get(909581812), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginDeleteUser(string userName, string passwordMD5Core, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909588232), _args, callback, asyncState);
                return _result;
            }
            
            public bool EndDeleteUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke(global::StringTable.Get(909588232), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCheckUserNameExists(string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userName;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581805), _args, callback, asyncState);
                return _result;
            }
            
            public bool EndCheckUserNameExists(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke(global::StringTable.Get(909581805), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCheckUser(string userName, string passwordMD5Core, string channel, string language, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                _args[2] = channel;
                _args[3] = language;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581707), _args, callback, asyncState);
                return _result;
            }
            
            public User EndCheckUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                User _result = ((User)(base.EndInvoke(global::StringTable.Get(909581707), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginPriceAndCurrencyFactor(System.Collections.ObjectModel.ObservableCollection<TinyStock> tinyStocks, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = tinyStocks;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581755), _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<TinyStock> EndPriceAndCurrencyFactor(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<TinyStock> _result = ((System.Collections.ObjectModel.ObservableCollection<TinyStock>)(base.EndInvoke(global::StringTable.Get(909581755), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLeaderBoard(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909588496), _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<LeaderBoardData> EndLeaderBoard(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<LeaderBoardData> _result = ((System.Collections.ObjectModel.ObservableCollection<LeaderBoardData>)(base.EndInvoke(global::StringTable.Get(909588496), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRank(string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userName;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581396), _args, callback, asyncState);
                return _result;
            }
            
            public int EndRank(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke(global::StringTable.Get(909581396), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginStocks(string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userName;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909590058), _args, callback, asyncState);
                return _result;
            }
            
            public StocksCash EndStocks(System.IAsyncResult result) {
                object[] _args = new object[0];
                StocksCash _result = ((StocksCash)(base.EndInvoke(global::StringTable.Get(909590058), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCash(string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userName;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909587750), _args, callback, asyncState);
                return _result;
            }
            
            public double EndCash(System.IAsyncResult result) {
                object[] _args = new object[0];
                double _result = ((double)(base.EndInvoke(global::StringTable.Get(909587750), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginBuy(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                _args[2] = stock;
                _args[3] = nrOfTrades4Trial;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909587837), _args, callback, asyncState);
                return _result;
            }
            
            public double EndBuy(System.IAsyncResult result) {
                object[] _args = new object[0];
                double _result = ((double)(base.EndInvoke(global::StringTable.Get(909587837), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginBuyLong(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, long number, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                _args[2] = stock;
                _args[3] = nrOfTrades4Trial;
                _args[4] = number;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581379), _args, callback, asyncState);
                return _result;
            }
            
            public double EndBuyLong(System.IAsyncResult result) {
                object[] _args = new object[0];
                double _result = ((double)(base.EndInvoke(global::StringTable.Get(909581379), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginBuyCommodity(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                _args[2] = stock;
                _args[3] = nrOfTrades4Trial;
                _args[4] = invest;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581389), _args, callback, asyncState);
                return _result;
            }
            
            public double EndBuyCommodity(System.IAsyncResult result) {
                object[] _args = new object[0];
                double _result = ((double)(base.EndInvoke(global::StringTable.Get(909581389), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSell(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                _args[2] = stock;
                _args[3] = nrOfTrades4Trial;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909590306), _args, callback, asyncState);
                return _result;
            }
            
            public double EndSell(System.IAsyncResult result) {
                object[] _args = new object[0];
                double _result = ((double)(base.EndInvoke(global::StringTable.Get(909590306), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSellCommodity(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                _args[2] = stock;
                _args[3] = nrOfTrades4Trial;
                _args[4] = invest;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581408), _args, callback, asyncState);
                return _result;
            }
            
            public double EndSellCommodity(System.IAsyncResult result) {
                object[] _args = new object[0];
                double _result = ((double)(base.EndInvoke(global::StringTable.Get(909581408), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginHistory(string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = userName;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581332), _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<DateSum> EndHistory(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<DateSum> _result = ((System.Collections.ObjectModel.ObservableCollection<DateSum>)(base.EndInvoke(global::StringTable.Get(909581332), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginInfo(string language, string userName, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = language;
                _args[1] = userName;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909588969), _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<string> EndInfo(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<string> _result = ((System.Collections.ObjectModel.ObservableCollection<string>)(base.EndInvoke(global::StringTable.Get(909588969), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginPasswortRecovery(string eMail, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = eMail;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581318), _args, callback, asyncState);
                return _result;
            }
            
            public bool EndPasswortRecovery(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke(global::StringTable.Get(909581318), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSetEMail(string userName, string passwordMD5Core, string eMail, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                _args[2] = eMail;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909590503), _args, callback, asyncState);
                return _result;
            }
            
            public bool EndSetEMail(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke(global::StringTable.Get(909590503), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetEMail(string userName, string passwordMD5Core, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = userName;
                _args[1] = passwordMD5Core;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581369), _args, callback, asyncState);
                return _result;
            }
            
            public string EndGetEMail(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke(global::StringTable.Get(909581369), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginStocks4Index(string index, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = index;
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581352), _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<string> EndStocks4Index(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<string> _result = ((System.Collections.ObjectModel.ObservableCollection<string>)(base.EndInvoke(global::StringTable.Get(909581352), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginIndexList(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909581535), _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<string> EndIndexList(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<string> _result = ((System.Collections.ObjectModel.ObservableCollection<string>)(base.EndInvoke(global::StringTable.Get(909581535), _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCommodities(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke(global::StringTable.Get(909587472), _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<string> EndCommodities(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<string> _result = ((System.Collections.ObjectModel.ObservableCollection<string>)(base.EndInvoke(global::StringTable.Get(909587472), _args, result)));
                return _result;
            }
        }
    }
}
