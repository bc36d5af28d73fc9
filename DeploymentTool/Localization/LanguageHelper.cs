/*
 * Keeps a table of supported culture codes and their display names, switches the current thread's
 * culture and UI culture, and resets the resource providers so that bound text is read again.
 * Initialize must run before the other members, because it fills the table, records the starting
 * culture and connects Telerik's localization manager to Strings.ResourceManager. BindText binds a
 * dependency property to "LocalizedStrings.<Name>" on the CustomLocStrings application resource.
 * ConvertibleValueConverter carries these values and wraps strings in a prefix and a suffix.
 * Language-change handlers attach to the PropertyChanged event of that same resource.
 */
using DeploymentTool.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Data;
using ZensaLix.DeploymentTool.UI.Theme.Localization;

namespace DeploymentTool.Localization
{
    public class LanguageHelper
    {
        // Supported languages
        public const string ENGLISH = "en";
        public const string ITALIANO = "it-IT";
        public const string PORTUGUES = "pt-BR";
        public const string FRENCH = "fr-FR";
        public const string SPANISH = "es-ES";
        public const string CHINESE = "zh-CN";
        public const string FINNISH = "fi-FI";

        /// <summary>
        /// Holds the thread culture in effect when Initialize ran, and is null before then;
        /// ReloadLanguage falls back to it for an empty language code.
        /// </summary>
        static private CultureInfo DefaultCulture;
        /// <summary>
        /// Keys are culture names and values are display names. Initialize must run only once,
        /// because Dictionary.Add throws on a key that is already present.
        /// </summary>
        static private Dictionary<string, string> LanguageMap = new System.Collections.Generic.Dictionary<string, string>();

        static public void Initialize()
        {
            LanguageMap.Add(ENGLISH, "English");
            LanguageMap.Add(ITALIANO, "Italiano");
            LanguageMap.Add(PORTUGUES, "Português");
            LanguageMap.Add(FRENCH, "Français");
            LanguageMap.Add(SPANISH, "Español");
            LanguageMap.Add(FINNISH, "Suomi");
            LanguageMap.Add(CHINESE, "中国的");

            DefaultCulture = Thread.CurrentThread.CurrentCulture;

            // Gives Telerik controls the same resource manager, so their built-in text follows the
            // selected culture.
            Telerik.Windows.Controls.LocalizationManager.Manager = new Telerik.Windows.Controls.LocalizationManager();
            Telerik.Windows.Controls.LocalizationManager.Manager.ResourceManager = Strings.ResourceManager;
        }
        public static System.Collections.Generic.List<string> GetStrings(string toFind)
        {
            // Does one lookup per supported language, in the dictionary's enumeration order. A
            // failed lookup is logged and skipped, so the list can be shorter than the map, and a
            // key that is not found adds null.
            List<string> listOfStrings = new List<string>();
            foreach (string key in LanguageMap.Keys)
            {
                try
                {
                    listOfStrings.Add(Strings.ResourceManager.GetString(toFind, new CultureInfo(key)));
                }
                catch (Exception ex) { Logger.LogException(ex, ""); }
            }
            return listOfStrings;
        }
        public static string GetString(string toFind)
        {
            // No culture is passed here, so the lookup uses the current thread's UI culture.
            return Strings.ResourceManager.GetString(toFind);
        }

        static public void ReloadLanguage(string language)
        {
            // An empty code restores the culture captured by Initialize, and any other code builds
            // a new culture, for example "fi-FI".
            CultureInfo newLanguage = (language != "") ? new CultureInfo(language) : DefaultCulture;
            // Work is skipped only when both thread cultures already compare equal to the chosen
            // culture.
            if (newLanguage == Thread.CurrentThread.CurrentCulture && newLanguage == Thread.CurrentThread.CurrentUICulture)
            {
                return;
            }
            else
            {
                // CurrentCulture governs number and date formatting, while CurrentUICulture drives
                // resource lookups, so both are set; only the calling thread changes.
                Thread.CurrentThread.CurrentCulture = newLanguage;
                Thread.CurrentThread.CurrentUICulture = newLanguage;

                // Both resource providers are reset after the culture switch so that bound text is
                // read again in the new language.
                CustomResources.ResetResources();
                ZensaLix.DeploymentTool.UI.Theme.Localization.LocalizedResources.ResetResources();

                Telerik.Windows.Controls.LocalizationManager.Manager.ResourceManager = Strings.ResourceManager;
            }
        }

        static public Dictionary<string, string> GetSupportedLanguages()
        {
            // Returns the live dictionary rather than a copy, so a caller that modifies it changes
            // what the helper supports.
            return LanguageMap;
        }

        static public string GetCurrentLanguage()
        {
            CultureInfo currentLanguage = Thread.CurrentThread.CurrentUICulture;
            // The match is on the exact culture name: "fr-FR" is returned, but "fr-CA" gives "".
            if (LanguageMap.ContainsKey(currentLanguage.Name))
                return currentLanguage.Name;
            return "";
        }
        /// <summary>
        /// Bind language string to CustomLocStrings component
        /// </summary>
        /// <param name="frameworkElement">UI component</param>
        /// <param name="dependencyProperty">Property to test with key word</param>
        /// <param name="Name">Name of language key</param>
        /// <param name="first">Text to prepend to Name, default ""</param>
        /// <param name="second">Text to append to Name, default ""</param>
        /// <returns>True if name is translated, false if it cannot be translated. (meaning the passed in name returned)</returns>
        static public bool BindText(FrameworkElement frameworkElement, DependencyProperty dependencyProperty, string Name, string first = "", string second = "")
        {
            try
            {
                if (Name != null)
                {
                    IPAddress addr;
                    // A name that parses as an IP address is shown as it is and never bound, so
                    // the method returns false.
                    if (!IPAddress.TryParse(Name, out addr)) //we don't care what the IP is, we don't want to bind it
                    {

                        // For example, Name "Save" gives the path "LocalizedStrings.Save" on the
                        // CustomLocStrings resource.
                        Binding textBinding = new Binding("LocalizedStrings." + Name);
                        textBinding.Converter = new ConvertibleValueConverter(first, second);
                        textBinding.Source = Application.Current.Resources["CustomLocStrings"];

                        if (Name != null)
                        {
                            // The binding is set only when the key resolves in the current UI
                            // culture; otherwise the element keeps its existing value.
                            if (Strings.ResourceManager.GetString(Name) != null)
                            {
                                frameworkElement.SetBinding(dependencyProperty, textBinding);
                            }
                            else return false;
                            // The result reflects whether Convert has already run on an
                            // IConvertible value; before any Convert call, Converted is false.
                            if (((ConvertibleValueConverter)textBinding.Converter).Converted) { return true; }
                            else return false;
                        }
                        else return false;
                    }
                    else return false;
                }
            }
            catch (Exception)
            {
                // Any exception, such as a missing resource or a failed cast, is reported as not
                // translated.
                return false;
            }
            // Reached only when Name is null.
            return false;
        }

        /// <summary>
        /// Adds property changed event when language is changed
        /// </summary>
        /// <param name="Handler">Property change event handler</param>
        static public void AddLanguageChangedHandler(PropertyChangedEventHandler Handler)
        {
            ((CustomResources)Application.Current.Resources["CustomLocStrings"]).PropertyChanged += Handler;
        }

        /// <summary>
        /// Removes property changed event when language is changed
        /// </summary>
        /// <param name="Handler">Property change event handler</param>
        static public void RemoveLanguageChangedHandler(PropertyChangedEventHandler Handler)
        {
            ((CustomResources)Application.Current.Resources["CustomLocStrings"]).PropertyChanged -= Handler;
        }
    }

    public class ConvertibleValueConverter : IValueConverter
    {
        /// <summary>
        /// Each Convert call overwrites this flag; BindText creates one converter per binding, so
        /// the flag belongs to that binding.
        /// </summary>
        public bool Converted { get; private set; }
        private string first;
        private string second;

        public ConvertibleValueConverter(string first = "", string second = "")
        {
            this.first = first;
            this.second = second;
        }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is IConvertible)
            {
                Converted = true;
                // With first "[" and second "]", the string "Save" becomes "[Save]"; converted
                // values that are not strings are returned without wrapping.
                var convertedValue = ((IConvertible)value).ToType(targetType, culture);
                if (convertedValue is string)
                {
                    return first + convertedValue + second;
                }
                return convertedValue;
            }
            // A value that is not IConvertible passes through unchanged and clears the flag.
            Converted = false;
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The prefix and suffix that Convert wrapped around a string are taken off again.
            if (value is string text && text.Length >= first.Length + second.Length && text.StartsWith(first, StringComparison.Ordinal) && text.EndsWith(second, StringComparison.Ordinal))
            {
                // The length check keeps the prefix and suffix from overlapping; for example,
                // "[Save]" becomes "Save" again.
                value = text.Substring(first.Length, text.Length - first.Length - second.Length);
            }
            // A value that is not IConvertible makes the cast throw InvalidCastException.
            return ((IConvertible)value).ToType(targetType, culture);

        }
    }
}
