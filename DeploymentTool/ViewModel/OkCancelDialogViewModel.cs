/*
 * Base for dialogs with OK and Cancel actions exposed as commands that receive the window to
 * close. Ok and Cancel record the choice in OkButtonClicked and then close the window, so the
 * opener can read the flag once the dialog ends; Init clears it before a reuse. Subclasses can
 * override Ok, Cancel, CanOk and CanCancel to add work or disable a button.
 */
using DeploymentTool.Messages;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Telerik.Windows.Controls;

namespace DeploymentTool.ViewModel
{
    public abstract class OkCancelDialogViewModel : ViewModelBase
    {
        public bool OkButtonClicked { get; private set; }

        public RelayCommand<RadWindow> OkCommand { get; private set; }

        public RelayCommand<RadWindow> CancelCommand { get; private set; }

        protected OkCancelDialogViewModel()
        {
            OkCommand = new RelayCommand<RadWindow>((w) => Ok(w), (w) => CanOk(w));
            CancelCommand = new RelayCommand<RadWindow>((w) => Cancel(w), (w) => CanCancel(w));
            OkButtonClicked = false;
        }

        public void Init()
        {
            OkButtonClicked = false;
        }

        protected virtual void Ok(RadWindow w)
        {
            OkButtonClicked = true;
            CloseDialog(w);
        }

        protected virtual void Cancel(RadWindow w)
        {
            OkButtonClicked = false;
            CloseDialog(w);
        }

        private void CloseDialog(RadWindow w)
        {
            // A null window is tolerated; the flag has already been set by then.
            w?.Close();
        }

        protected virtual bool CanOk(RadWindow w) => true;

        protected virtual bool CanCancel(RadWindow w) => true;
    }
}
