/*
 * Refreshes the bindings of a RadWatermarkTextBox on every text change. The typed text is pushed
 * to its source at once. The Style binding is then read again, so a style that depends on the new
 * value follows it without waiting for focus loss.
 */
using System.ComponentModel.Design;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Interactivity;
using Telerik.Windows.Controls;

namespace DeploymentTool.Behavior
{
    class RadWatermarkTextBoxTextChangeBehavior : Behavior<RadWatermarkTextBox>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.TextChanged += AssociatedObject_TextChanged;
        }

        private void AssociatedObject_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Only binding mode is TwoWay or OneWayToSource
            AssociatedObject.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();

            // Text may be bound by a MultiBinding instead of a Binding. GetBindingExpression
            // returns null in that case, so both lookups are tried and at most the matching one
            // acts.
            BindingOperations.GetMultiBindingExpression(AssociatedObject, TextBox.TextProperty)?.UpdateSource();

            // if IpSequence is invalid, set IpSequence textbox style as Invalid
            AssociatedObject.GetBindingExpression(FrameworkElement.StyleProperty)?.UpdateTarget();

            BindingOperations.GetMultiBindingExpression(AssociatedObject, FrameworkElement.StyleProperty)?.UpdateTarget();
        }

        protected override void OnDetaching()
        {
            AssociatedObject.TextChanged -= AssociatedObject_TextChanged;
            base.OnDetaching();
        }
    }
}
