namespace TheStockGame.TheStockGameServiceReference {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StockDataYahoo", Namespace="http://schemas.datacontract.org/2004/07/TheStockGameServices.Utilities")]
    public partial class StockDataYahoo : object {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StocksCash", Namespace="http://schemas.datacontract.org/2004/07/TheStockGameServices.DataToSave")]
    public partial class StocksCash : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double CashField;
        
        private System.Collections.ObjectModel.ObservableCollection<Stock> StocksField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Cash {
            get {
                return this.CashField;
            }
            set {
                if ((this.CashField.Equals(value) != true)) {
                    this.CashField = value;
                    this.RaisePropertyChanged("Cash");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Stock> Stocks {
            get {
                return this.StocksField;
            }
            set {
                if ((object.ReferenceEquals(this.StocksField, value) != true)) {
                    this.StocksField = value;
                    this.RaisePropertyChanged("Stocks");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler PropertyChanged = this.PropertyChanged;
            if ((PropertyChanged != null)) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TinyStock", Namespace="http://schemas.datacontract.org/2004/07/TheStockGameServices.DataToSave")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TheStockGame.TheStockGameServiceReference.Stock))]
    public partial class TinyStock : object, System.ComponentModel.INotifyPropertyChanged {
        
        private double ChangeField;
        
        private double CurrencyConversionField;
        
        private string PercentChangeField;
        
        private double PriceField;
        
        private string SymbolField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Change {
            get {
                return this.ChangeField;
            }
            set {
                if ((this.ChangeField.Equals(value) != true)) {
                    this.ChangeField = value;
                    this.RaisePropertyChanged("Change");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double CurrencyConversion {
            get {
                return this.CurrencyConversionField;
            }
            set {
                if ((this.CurrencyConversionField.Equals(value) != true)) {
                    this.CurrencyConversionField = value;
                    this.RaisePropertyChanged("CurrencyConversion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PercentChange {
            get {
                return this.PercentChangeField;
            }
            set {
                if ((object.ReferenceEquals(this.PercentChangeField, value) != true)) {
                    this.PercentChangeField = value;
                    this.RaisePropertyChanged("PercentChange");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Price {
            get {
                return this.PriceField;
            }
            set {
                if ((this.PriceField.Equals(value) != true)) {
                    this.PriceField = value;
                    this.RaisePropertyChanged("Price");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Symbol {
            get {
                return this.SymbolField;
            }
            set {
                if ((object.ReferenceEquals(this.SymbolField, value) != true)) {
                    this.SymbolField = value;
                    this.RaisePropertyChanged("Symbol");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler PropertyChanged = this.PropertyChanged;
            if ((PropertyChanged != null)) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Stock", Namespace="http://schemas.datacontract.org/2004/07/TheStockGameServices.DataToSave")]
    public partial class Stock : TinyStock {
        
        private double BuyConversionField;
        
        private double BuyPriceField;
        
        private string MarketField;
        
        private string NameField;
        
        private int NumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BuyConversion {
            get {
                return this.BuyConversionField;
            }
            set {
                if ((this.BuyConversionField.Equals(value) != true)) {
                    this.BuyConversionField = value;
                    this.RaisePropertyChanged("BuyConversion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double BuyPrice {
            get {
                return this.BuyPriceField;
            }
            set {
                if ((this.BuyPriceField.Equals(value) != true)) {
                    this.BuyPriceField = value;
                    this.RaisePropertyChanged("BuyPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Market {
            get {
                return this.MarketField;
            }
            set {
                if ((object.ReferenceEquals(this.MarketField, value) != true)) {
                    this.MarketField = value;
                    this.RaisePropertyChanged("Market");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Number {
            get {
                return this.NumberField;
            }
            set {
                if ((this.NumberField.Equals(value) != true)) {
                    this.NumberField = value;
                    this.RaisePropertyChanged("Number");
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TinyUser", Namespace="http://schemas.datacontract.org/2004/07/TheStockGameServices.DataToSave")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TheStockGame.TheStockGameServiceReference.User))]
    public partial class TinyUser : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string NameField;
        
        private string PasswordMD5CoreField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PasswordMD5Core {
            get {
                return this.PasswordMD5CoreField;
            }
            set {
                if ((object.ReferenceEquals(this.PasswordMD5CoreField, value) != true)) {
                    this.PasswordMD5CoreField = value;
                    this.RaisePropertyChanged("PasswordMD5Core");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler PropertyChanged = this.PropertyChanged;
            if ((PropertyChanged != null)) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/TheStockGameServices.DataToSave")]
    public partial class User : TinyUser {
        
        private int NROfTrades4TrialField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NROfTrades4Trial {
            get {
                return this.NROfTrades4TrialField;
            }
            set {
                if ((this.NROfTrades4TrialField.Equals(value) != true)) {
                    this.NROfTrades4TrialField = value;
                    this.RaisePropertyChanged("NROfTrades4Trial");
                }
            }
        }
    }
}
