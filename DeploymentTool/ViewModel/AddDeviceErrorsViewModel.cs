#region Imports

using System.Collections.Generic;
using System.Collections.ObjectModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Telerik.Windows.Controls;

#endregion

namespace DeploymentTool.ViewModel
{
	/// <summary>
	/// /ViewModel of the <see cref="AddDeviceErrorsViewModel"/> class
	/// </summary>
	public class AddDeviceErrorsViewModel : ViewModelBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceErrorsViewModel"/> class.
		/// </summary>
		/// <param name="errors">The errors.</param>
		public AddDeviceErrorsViewModel(IEnumerable<AddDeviceErrorItem> errors)
		{
			// The window arrives as the command parameter, so the view model holds no reference to
			// the view.
			OkCommand = new RelayCommand<RadWindow>(ManageOkClick);
			// Copies the sequence once into an observable collection; a null sequence throws here,
			// an empty one gives an empty list.
			Errors = new ObservableCollection<AddDeviceErrorItem>(errors);
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets the ok command.
		/// </summary>
		public RelayCommand<RadWindow> OkCommand { get; private set; }

		#region Errors

		/// <summary>
		/// Gets the header message.
		/// </summary>
		public string HeaderMessage => Localization.Strings.AddDevices_ErrorMessageHeader;

		/// <summary>
		/// Gets or sets the errors.
		/// </summary>
		public ObservableCollection<AddDeviceErrorItem> Errors { get; set; }

		#endregion

		#endregion

		#region Private Methods

		/// <summary>
		/// Manages the ok click.
		/// </summary>
		/// <param name="w">The w.</param>
		private void ManageOkClick(RadWindow w)
		{
			// A null parameter is ignored, so a binding without a CommandParameter leaves the
			// window open instead of throwing.
			w?.Close();
		}

		#endregion
	}

	/// <summary>
	/// Error encountered while trying to automatically add devices
	/// </summary>
	public class AddDeviceErrorItem
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AddDeviceErrorItem"/> class.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="name">The name.</param>
		/// <param name="error">The error.</param>
		public AddDeviceErrorItem(DeviceClass type, string name, string error)
		{
			// All three values are fixed at construction; an item never changes after it is
			// listed.
			Type = type;
			Name = name;
			Error = error;
		}

		/// <summary>
		/// The type of the device.
		/// </summary>
		public DeviceClass Type { get; }

		/// <summary>
		/// The name of the device.
		/// </summary>
		public string Name { get; }

		/// <summary>
		/// The error encountered while trying to add the item.
		/// </summary>
		/// <value>
		/// The error.
		/// </value>
		public string Error { get; }
	}
}
