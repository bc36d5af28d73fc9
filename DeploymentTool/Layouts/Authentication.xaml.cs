/*
 * Code-behind for a login view whose only logic is a read-only property that lets callers read the
 * text typed into its password box.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace DeploymentTool.Layouts
{
    /// <summary>
    /// Interaction logic for Authentication.xaml
    /// </summary>
    public partial class Authentication : UserControl
    {
        #region ctor
		/// <summary>
		/// Authentication
		/// </summary>
        public Authentication()
        {
            InitializeComponent();
        }
        #endregion

        #region properties
		/// <summary>
		/// Password
		/// </summary>
        public string Password
        {
            get
            {
                // The plain string is read fresh on each get; with no setter, the box cannot be
                // filled through this property.
                return password.Password;
            }
        }
        #endregion
    }
}
