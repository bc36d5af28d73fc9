using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace CameraConfigurators.Common
{
    public static class Utils
    {
        /// <summary>
        /// Loads the configurator assembly "name.dll" from the program's folder and creates the
        /// public class in it that implements IConfiguratorInterface.
        /// </summary>
        /// <param name="name">Assembly name of the configurator, for example "OnvifLib".</param>
        /// <returns>The new configurator page.</returns>
        public static IConfiguratorInterface LoadConfiguratorInterface(string name)
        {
            var assembly = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".dll"));

            var type = assembly.GetExportedTypes().FirstOrDefault(t => t.IsClass && !t.IsAbstract && typeof(IConfiguratorInterface).IsAssignableFrom(t));
            if (type == null)
            {
                throw new InvalidOperationException(name + " holds no " + nameof(IConfiguratorInterface));
            }

            return (IConfiguratorInterface)Activator.CreateInstance(type);
        }
    }
}
