/*
 * A confirmation window that shows a bindable Text message. Each button raises its own event, if
 * anyone subscribed, and then closes the window, so handlers run while the dialog is still open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace OnvifLib
{
    public partial class ConfirmDialog : RadWindowExtended
    {
        public event EventHandler OkEvent;
        public event EventHandler CancelEvent;
        /// <summary>
        /// Registered as a dependency property with an empty-string default so that XAML can bind
        /// the message. Text reads and writes through it.
        /// </summary>
        public static DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(ConfirmDialog), new PropertyMetadata(""));
        public string Text
        {
            get
            {
                return (string)GetValue(TextProperty);
            }
            set
            {
                SetValue(TextProperty, value);
            }
        }

        public ConfirmDialog()
        {
            InitializeComponent();
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            if (CancelEvent != null)
            {
                CancelEvent(this, new EventArgs());
            }
            Close();
        }

        private void OkBtn_Click(object sender, RoutedEventArgs e)
        {
            if (OkEvent != null)
            {
                OkEvent(this, new EventArgs());
            }
            Close();
        }
    }
}
