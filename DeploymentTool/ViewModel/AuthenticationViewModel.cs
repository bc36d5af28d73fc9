#region Imports

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Telerik.Windows.Controls;

#endregion

namespace DeploymentTool.ViewModel
{
	/// <summary>
	/// ViewModel class for the username and password window.
	/// </summary>
	public class AuthenticationViewModel : OkCancelDialogViewModel
	{
		private bool _showApplyToAllButton;
		private bool _showOnlyUserAndPassword;
		private string _deviceName;

		/// <summary>
		/// Gets or sets a value indicating whether the apply to all button should be shown.
		/// </summary>
		public bool ShowApplyToAllButton
		{
			get { return _showApplyToAllButton; }
			set
			{
				_showApplyToAllButton = value;
				RaisePropertyChanged(() => ShowApplyToAllButton);
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether auth settings shoudl be hidden and just the device name and username and password shown.
		/// </summary>
		public bool ShowOnlyUserAndPassword
		{
			get { return _showOnlyUserAndPassword; }
			set
			{
				_showOnlyUserAndPassword = value;
				RaisePropertyChanged(() => ShowOnlyUserAndPassword);
			}
		}

		/// <summary>
		/// Gets or sets the name of the device.
		/// </summary>
		/// <value>
		/// The name of the device.
		/// </value>
		public string DeviceName
		{
			get { return _deviceName; }
			set
			{
				_deviceName = value;
				RaisePropertyChanged(() => DeviceName);
			}
		}

		/// <summary>
		/// Default credentials start selected, so Ok is enabled before anything is typed.
		/// </summary>
		private bool _useDefaultCredentials = true;

		/// <summary>
		/// Gets or sets a value indicating whether no authentication is required.
		/// </summary>
		public bool UseDefaultCredentials
		{
			get { return _useDefaultCredentials; }
			set
			{
				_useDefaultCredentials = value;
				RaisePropertyChanged(() => UseDefaultCredentials);
			}
		}

		/// <summary>
		/// Starts empty rather than null, so bindings show an empty box.
		/// </summary>
		private string _username = string.Empty;

		/// <summary>
		/// Gets or sets the username.
		/// </summary>
		public string Username
		{
			get { return _username; }
			set
			{
				_username = value;
				RaisePropertyChanged(() => Username);
			}
		}

		/// <summary>
		/// Starts true, so unless it is cleared the entered credentials go to every device, even
		/// when the apply to all button is hidden.
		/// </summary>
		private bool _applyToAll = true;

		/// <summary>
		/// Gets or sets a value indicating whether to apply to all the devices.
		/// </summary>
		/// <value>
		///   <c>true</c> if to apply to all; otherwise, <c>false</c>.
		/// </value>
		public bool ApplyToAll
		{
			get { return _applyToAll; }
			set
			{
				_applyToAll = value;
				RaisePropertyChanged(() => ApplyToAll);
			}
		}

		/// <inheritdoc />
		protected override bool CanOk(RadWindow w)
		{
			// Ok needs default credentials or a non-empty username; the password is never checked,
			// and a username of spaces passes. Since the setters shown raise no CanExecuteChanged,
			// whether the Ok button refreshes when they change depends on the command's own
			// requery.
			return UseDefaultCredentials || !string.IsNullOrEmpty(Username);
		}
	}
}
