/*
 * Code-behind for an About view that, while constructing, reads license.rtf from the application's
 * base directory into the TxtLicense rich text box. Any failure, such as a missing file or
 * unreadable RTF, is logged and swallowed, so the view still shows, just without license text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.IO;
using DeploymentTool.Utilities;


namespace DeploymentTool.Layouts
{
    /// <summary>
    /// Interaction logic for About.xaml
    /// </summary>
    public partial class About : UserControl
    {
        #region ctor
		/// <summary>
		/// About
		/// </summary>
        public About()
        {
            InitializeComponent();
            try
            {
                using (FileStream fs = new FileStream(AppDomain.CurrentDomain.BaseDirectory + "\\license.rtf", FileMode.Open, FileAccess.Read))
                {
                    // The range spans the whole document, so Load replaces any existing content
                    // instead of inserting into it.
                    TextRange range = new TextRange(TxtLicense.Document.ContentStart, TxtLicense.Document.ContentEnd);
                    range.Load(fs, DataFormats.Rtf);
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex, "");
            }
        }
        #endregion
    }
}
