/*
 * Base class that raises PropertyChanged for a property whose name defaults to the calling member.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Telemetry.Utils.PresentationUtils.Notifiers
{
    public class BaseNotifier : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string property_name = null)
        {
            // With no subscribers, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property_name));
        }
    }
}
