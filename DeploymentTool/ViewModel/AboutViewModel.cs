#region Imports

using System;
using System.Diagnostics;
using System.Reflection;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

#endregion

namespace DeploymentTool.ViewModel
{
	/// <summary>
	/// ViewModel class for the about window.
	/// </summary>
	public class AboutViewModel : ViewModelBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AboutViewModel"/> class.
		/// </summary>
		public AboutViewModel()
		{
			// Reads the version of the assembly holding this class, the program's own executable.
			AssemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
			// The command parameter is passed straight to the shell, so the same command serves
			// every link in the window.
			NavigateCommand = new RelayCommand<string>(Navigate);
		}

		/// <summary>
		/// Gets the command to open the URI contained in the parameter.
		/// </summary>
		public RelayCommand<string> NavigateCommand { get; private set; }

		/// <summary>
		/// Gets the assembly version.
		/// </summary>
		/// <value>The assembly version.</value>
		public Version AssemblyVersion { get; }

		/// <summary>
		/// Gets the assembly description.
		/// </summary>
		/// <value>The assembly description.</value>
		public string AssemblyDescription => $"{Localization.Strings.Version_} {AssemblyVersion}";

		/// <summary>
		/// Navigates to the specified URI using the default system navigation.
		/// </summary>
		private void Navigate(string uri)
		{
			// The shell opens the string with its default handler, so a URL opens in the default
			// browser; an empty or unknown target throws and nothing catches it here.
			Process.Start(new ProcessStartInfo(uri));
		}
	}

}
