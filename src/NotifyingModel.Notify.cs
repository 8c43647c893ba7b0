using System.ComponentModel;

public partial class NotifyingModel
{
    /// <summary>
    /// Tells the bindings that a property changed.
    /// </summary>
    /// <param name="propertyName">The name of the property.</param>
    protected void NotifyPropertyChanged(string propertyName)
    {
        PropertyChangedEventHandler handler = this.PropertyChanged;
        if (handler != null)
        {
            handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    protected void RaisePropertyChanged(string propertyName) { NotifyPropertyChanged(propertyName); }
}
