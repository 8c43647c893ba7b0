/// <summary>
/// Callback that takes one string argument and returns nothing.
/// </summary>
public delegate void SymbolCallback(string p0);
