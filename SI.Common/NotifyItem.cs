using System.ComponentModel;

namespace SI.Common
{
    /// <summary>
    /// Base of the classes that bindings read: SendPropertyChanged raises PropertyChanged, and an
    /// empty name tells bindings that every property may have changed.
    /// </summary>
    public class NotifyItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void SendPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
