/*
 * Builds and shows the tool's modal Telerik RadWindow dialogs: credential prompts, the about box,
 * error and warning alerts, confirmations and the add-device error list. Custom views are hosted
 * in windows made by CreateRadWindow, centered on the given owner and opened with ShowDialog. The
 * credential methods preset the Authentication view's view model before showing it and read its
 * fields back once the window closes, returning them through out parameters. Confirmations return
 * their answer through a Closed callback.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DeploymentTool.Layouts;
using DeploymentTool.Localization;
using DeploymentTool.ViewModel;
using ZensaLix.DeploymentTool.UI.Theme.Icons;
using Telerik.Windows.Controls;

namespace DeploymentTool.Utilities
{
    public class PopupHelper
    {
        public static void ShowAuthenticationDialog(ContentControl owner, bool showApplyToAllButton, string deviceName, out bool okButtonClicked, out bool applyToAllSelected, out bool useDefaultCredentialsSelected, out string username, out string password)
        {
            var authentication = new Authentication();
            // The view supplies its own view model as DataContext, so every setting below must be
            // pushed into it before ShowDialog for the view to show it.
            var viewModel = authentication.DataContext as AuthenticationViewModel;
            viewModel.Init();
            viewModel.ShowApplyToAllButton = showApplyToAllButton;
            viewModel.DeviceName = deviceName;
            viewModel.Username = string.Empty;
            viewModel.ShowOnlyUserAndPassword = false;
            // Default credentials start selected for device prompts, unlike the DVR prompt, which
            // starts with them off and shows only user and password.
            viewModel.UseDefaultCredentials = true;

            // ApplyToAll starts checked only when the option is offered, so a hidden option always
            // comes back as false.
            if (showApplyToAllButton)
            {
                viewModel.ApplyToAll = true;
            }
            else
            {
                viewModel.ApplyToAll = false;
            }

            RadWindow authRadWindow = CreateRadWindow(Strings.DeviceAuthentication, owner, new IconInformation());

            authRadWindow.Content = authentication;
            authRadWindow.ShowDialog();
            // These reads run after the modal window has closed, so they hold whatever the user
            // left in the view model.
            okButtonClicked = viewModel.OkButtonClicked;

            applyToAllSelected = viewModel.ApplyToAll;
            useDefaultCredentialsSelected = viewModel.UseDefaultCredentials;
            username = viewModel.Username;
            // The password is read from the view's Password property, not from the view model.
            password = authentication.Password;
        }

        public static void ShowDvrAuthenticationDialog(ContentControl owner, out bool okButtonClicked, out string username, out string password)
        {
            var authentication = new Authentication();
            var viewModel = authentication.DataContext as AuthenticationViewModel;
            viewModel.ShowApplyToAllButton = false;
            viewModel.DeviceName = string.Empty;
            viewModel.Username = string.Empty;
            viewModel.ShowOnlyUserAndPassword = true;
            viewModel.UseDefaultCredentials = false;
            // ApplyToAll is set even though its button is hidden, and this method does not return
            // it.
            viewModel.ApplyToAll = true;

            RadWindow authRadWindow = CreateRadWindow(Strings.AuthenticationRequired, owner, new IconInformation());

            authRadWindow.Content = authentication;
            authRadWindow.ShowDialog();
            okButtonClicked = viewModel.OkButtonClicked;

            username = viewModel.Username;
            password = authentication.Password;
        }

        public static void ShowAboutDialog(ContentControl owner)
        {
            RadWindow aboutRadWindow = CreateRadWindow(Strings.About, owner, new IconAbout());
            aboutRadWindow.Content = new About();
            aboutRadWindow.ShowDialog();
        }

        public static void ShowAlertDialog(string header, string content, ContentControl owner)
        {
            RadWindow.Alert(new DialogParameters
            {
                Content = content,
                DialogStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = owner,
                Header = header,
                IconContent = new IconStatus
                {
                    State = "Error"
                }
            });
        }

        public static void ShowWarningDialog(string header, string content, ContentControl owner)
        {
            RadWindow.Alert(new DialogParameters
            {
                Content = content,
                DialogStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = owner,
                Header = header,
                IconContent = new IconStatus
                {
                    State = "Warning"
                }
            });
        }

        /// <summary>
        /// Uses Ok and Cancel labels and the main window as owner; Window derives from
        /// ContentControl, so the cast holds whenever MainWindow is set.
        /// </summary>
        public static void ShowConfirmDialog(string header, string message, out bool? result, object iconContent = null)
        {
            ShowConfirmDialog(header, message, Strings.Ok, Strings.Cancel, (ContentControl)Application.Current.MainWindow, out result, iconContent);
        }

        public static void ShowConfirmDialog(string header, string message, string okButtonContent,
            string cancelButtonContent, ContentControl owner, out bool? result, object iconContent = null)
        {
            bool? myResult = null;

            var parameters = new DialogParameters
            {
                Content = message,
                DialogStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = owner,
                Header = header,
                OkButtonContent = okButtonContent,
                CancelButtonContent = cancelButtonContent
            };
            // Without an icon, IconContent is left at the dialog's default.
            if (iconContent != null)
            {
                parameters.IconContent = iconContent;
            }
            // Out parameters cannot be captured in a lambda, so the callback writes to the local
            // myResult, which is copied to result afterwards.
            parameters.Closed = (sndr, evArgs) => myResult = evArgs.DialogResult;

            RadWindow.Confirm(parameters);

            // myResult starts as null, so result is null if Closed has not run by the time Confirm
            // returns.
            result = myResult;
        }

        public static void ShowAddDevicesErrorDialog(ContentControl owner, IEnumerable<AddDeviceErrorItem> errors)
        {
            var view = new AddDeviceError();

            // Unlike Authentication, this view gets its view model from here, built from the given
            // errors.
            var viewModel = new AddDeviceErrorsViewModel(errors);
           

            view.DataContext = viewModel;

            var radWindow = CreateRadWindow(Strings.AddDevices_ErrorMessageTitle,
            owner, new IconStatus { State = "Error" });

            radWindow.Content = view;
            radWindow.ShowDialog();
        }

        /// <summary>
        /// Shared by the custom dialogs so each one is centered on its owner with the given header
        /// and icon.
        /// </summary>
        private static RadWindow CreateRadWindow(string header, ContentControl owner, object icon)
        {
            return new RadWindow()
            {
                Icon = icon,
                Header = header,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Owner = owner
            };
        }
    }
}
