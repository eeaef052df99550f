/*
 * Hosts a view and its window view model in a window. The view model asks to close by raising its
 * event, which copies its DialogResult onto the window before closing, and the window's Closed
 * event is passed back to the view model.
 */
using System;
using System.Windows.Controls;
using Telemetry.Utils.PresentationUtils.Notifiers;

namespace Telemetry.Utils.PresentationUtils
{
    public partial class MvvmWindow
    {
        public MvvmWindow(UserControl view, BaseWindowNotifier view_model)
        {
            Content        = view;
            DataContext    = view_model;

            view_model.NeedToCloseWindow += ViewModelOnNeedToCloseWindow;

            Closed += (sender, e) =>
            {
                view_model.OnClosed();
            };

            InitializeComponent();
        }

        private void ViewModelOnNeedToCloseWindow(object sender, EventArgs e)
        {
            if(!(sender is BaseWindowNotifier window_notifier))
                return;

            // Setting DialogResult is only valid for a window opened with ShowDialog.
            DialogResult = window_notifier.DialogResult;
            Close();
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            WindowHelper.RemoveMaximizeButton(this);
            WindowHelper.RemoveIcon(this);
        }
    }
}
