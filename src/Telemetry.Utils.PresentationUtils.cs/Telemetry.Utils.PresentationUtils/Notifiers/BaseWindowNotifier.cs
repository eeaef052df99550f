/*
 * Base for window view models. Derived classes call OnNeedToCloseWindow to ask the hosting window
 * to close with DialogResult, and OnClosed relays the window's closing to OnClosedWindow
 * subscribers.
 */
using System;

namespace Telemetry.Utils.PresentationUtils.Notifiers
{
    public class BaseWindowNotifier : BaseNotifier
    {
        public event EventHandler NeedToCloseWindow;
        
        protected virtual void OnNeedToCloseWindow()
        {
            NeedToCloseWindow?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler OnClosedWindow;

        public void OnClosed()
        {
            OnClosedWindow?.Invoke(this, EventArgs.Empty);
        }

        public bool? DialogResult { get; set; }
    }
}
