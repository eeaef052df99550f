/*
 * Unit tests that drive a small view model derived from BaseWindowNotifier and use event handlers
 * that capture their arguments to check three things: a close request carries the dialog result,
 * OnClosed raises OnClosedWindow, and a property setter reports its own name.
 */
using Telemetry.Utils.PresentationUtils.Notifiers;
using Xunit;

namespace Telemetry.Utils.PresentationUtils.Tests
{
    public class NotifierTests
    {
        private class ViewModel : BaseWindowNotifier
        {
            private string name;

            public string Name
            {
                get => name;
                set
                {
                    name = value;
                    // No argument is passed, so the caller-member attribute in BaseNotifier
                    // supplies "Name" as the property name.
                    OnPropertyChanged();
                }
            }

            public void Accept()
            {
                // This is set before the close request is raised, so handlers that read
                // DialogResult see true.
                DialogResult = true;
                OnNeedToCloseWindow();
            }
        }

        [Fact]
        public void NeedToCloseWindowCarriesDialogResult()
        {
            var view_model = new ViewModel();
            bool? result   = null;

            view_model.NeedToCloseWindow += (sender, e) => result = ((BaseWindowNotifier)sender).DialogResult;
            view_model.Accept();

            Assert.True(result);
        }

        [Fact]
        public void OnClosedRaisesOnClosedWindow()
        {
            var view_model = new ViewModel();
            var closed     = false;

            view_model.OnClosedWindow += (sender, e) => closed = true;
            view_model.OnClosed();

            Assert.True(closed);
        }

        [Fact]
        public void PropertySetterRaisesPropertyChangedWithItsName()
        {
            var    view_model = new ViewModel();
            string changed    = null;

            view_model.PropertyChanged += (sender, e) => changed = e.PropertyName;
            view_model.Name = "report";

            Assert.Equal(nameof(ViewModel.Name), changed);
        }
    }
}
