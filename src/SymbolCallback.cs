public delegate void SymbolCallback(string result);
