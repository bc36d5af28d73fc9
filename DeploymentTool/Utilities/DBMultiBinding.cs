/*
 * Builds a WPF MultiBinding from exactly two bindings. A converter that is not an
 * IMultiValueConverter leaves Converter null.
 */
using System.Windows.Data;

namespace DeploymentTool.Utilities
{
    public class DBMultiBinding : MultiBinding
    {
        public DBMultiBinding(BindingBase b1, BindingBase b2, object converter)
        {
            this.Bindings.Add(b1);
            this.Bindings.Add(b2);
            this.Converter = converter as IMultiValueConverter;
        }
    }
}
