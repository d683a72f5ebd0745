/*
 * Resolves interface texts by resource key and pushes them onto open windows and their controls
 * through reflection. The selected language lives in a static name that defaults to en-US and
 * raises LanguageChanged whenever it is assigned. The string lookups build a culture from that
 * name and fall back to en-US when it cannot be parsed, returning a fixed placeholder when no text
 * is found. The form methods walk a form's own private fields and write each found resource into a
 * writable property named in _controlProperties, keyed by the form type, field and property names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using NLog;

namespace Locale
{
    public static partial class Localization
    {
        // Default culture name.
        private const string RDefaultCultureName = "en-US";

        // String used when requested resource string not found.
        private const string RResourceStringNotFound = "Invalid resource name";

        /// <summary>
        /// Stays null until first read or first assignment; assigning null later makes the getter
        /// fall back to the default name again on the next read.
        /// </summary>
        private static string _currentCulturalInfo;

        /// <summary>
        /// Fires when current thread language changed.
        /// </summary>
        public static event EventHandler LanguageChanged = delegate { };

        /// <summary>
        /// Current language.
        /// </summary>
        public static string CurrentCulturalInfo
        {
            get
            {
                if (_currentCulturalInfo == null)
                {
                    // The default is stored, not just returned, so later reads skip this branch.
                    _currentCulturalInfo = RDefaultCultureName;
                }

                return _currentCulturalInfo;
            }

            set
            {
                _currentCulturalInfo = value;
                // LanguageChanged starts with an empty handler, so this call needs no null check.
                // It fires on every assignment, even when the new name equals the old one, and
                // passes a null sender; handlers run synchronously on the thread doing the
                // assignment.
                LanguageChanged(null, new EventArgs());
            }
        }

        /// <summary>
        /// Localization resources manager.
        /// </summary>
        public static ResourceManager LocalizationResourcesManager => _resourceManager;

        /// <summary>
        /// Returns a localized string for the current culture.
        /// </summary>
        /// <param name="name">The name of the resource.</param>
        /// <param name="cultureInfo">Replaced by the current culture; the default culture is used
        /// if the current culture is not supported.</param>
        /// <returns>String for the current culture.</returns>
        public static string GetString(string name, CultureInfo cultureInfo)
        {
            try
            {
                // The culture comes from CurrentCulturalInfo, not from the argument. A name such
                // as "xx-YY" makes the constructor throw CultureNotFoundException, which derives
                // from ArgumentException and is caught below.
                cultureInfo = new CultureInfo(CurrentCulturalInfo);
            }

            catch (ArgumentException)
            {
                RLogger.Log(LogLevel.Error, "Got unsupported culture: {0}", CurrentCulturalInfo);
                // After logging, the lookup continues in en-US rather than failing, so callers
                // always receive a string.
                cultureInfo = new CultureInfo(RDefaultCultureName);
            }

            // ResourceManager walks its normal fallback chain (specific culture, neutral culture,
            // invariant resources) and returns null when no culture holds the key.
            var resourceString = LocalizationResourcesManager.GetString(name, cultureInfo);

            // An empty resource is treated like a missing one, so a key deliberately set to ""
            // also yields the placeholder text.
            if (string.IsNullOrEmpty(resourceString))
            {
                resourceString = RResourceStringNotFound;
            }

            return resourceString;
        }

        /// <summary>
        /// Returns a localized string for the current culture.
        /// </summary>
        /// <param name="name">The name of the resource.</param>
        /// <returns>String for the current culture.</returns>
        public static string GetString(string name)
        {
            // This culture only fills the parameter; the called overload replaces it, so the
            // result follows CurrentCulturalInfo.
            var d = new CultureInfo(RDefaultCultureName);

            return GetString(name, d);
        }

        /// <summary>
        /// Returns a localized string for the given culture name.
        /// If culture not found, the default culture will be used.
        /// </summary>
        /// <param name="name">The name of the resource.</param>
        /// <param name="cultureInfoName">Culture name.</param>
        /// <returns>String for the current culture.</returns>
        public static string GetString(string name, string cultureInfoName)
        {
            // A null or empty name goes straight to the one-argument overload; new CultureInfo("")
            // would otherwise produce the invariant culture.
            if (string.IsNullOrEmpty(cultureInfoName))
            {
                return GetString(name);
            }

            CultureInfo ci;

            try
            {
                ci = new CultureInfo(cultureInfoName);
            }

            catch (ArgumentException)
            {
                RLogger.Log(LogLevel.Error, "Got unsupported culture: {0}", cultureInfoName);
                ci = new CultureInfo(RDefaultCultureName);
            }

            var resourceString = LocalizationResourcesManager.GetString(name, ci);

            return string.IsNullOrEmpty(resourceString) ? RResourceStringNotFound : resourceString;
        }

        /// <summary>
        /// Localize form and all its controls.
        /// 
        /// Fills the requested property by the requested value in the resource,
        /// using the generated string names in the form:
        ///     [formClass_componentInstance_propertyName],
        /// where
        ///     formClass - name of the form type,
        ///     componentInstance - name of the form's field holding the component,
        ///     propertyName - name of the property being localized.
        /// </summary>
        /// <param name="form">Form to be localized.</param>
        /// <param name="cultureInfo">Culture to be used for localization.</param>
        public static void LocalizeForm(this Form form, CultureInfo cultureInfo)
        {
            // GetType gives the runtime type, so keys use the most derived form class. Example: a
            // form class MainForm with a field okButton gives "MainForm_okButton_Text" for the
            // button and "MainForm_Text" for the form caption.
            var formType = form.GetType();

            // iterate over each property name we are trying to localize
            foreach (var propertyName in _controlProperties)
            {
                // For each property name, the form's fields are handled first and then the form
                // itself; the two write to different objects, so neither step overrides the other.
                LocalizeControlsProperties(form, cultureInfo, formType, propertyName);
                LocalizeFormProperties(form, cultureInfo, formType, propertyName);
            }
        }

        /// <summary>
        /// Localize form properties.
        /// </summary>
        /// <param name="form">Form to be localized.</param>
        /// <param name="cultureInfo">Culture to be used for localization.</param>
        /// <param name="formType">Type of form.</param>
        /// <param name="propertyName">Name of property.</param>
        private static void LocalizeFormProperties(Form form, CultureInfo cultureInfo, Type formType, string propertyName)
        {
            // get the property
            var propertyInfo = formType.GetProperty(propertyName);

            // Returns here when the form type has no public property of that name.
            if (propertyInfo == null)
            {
                // if the property should be localized is not found - skip it
                return;
            }

            // get the localized string
            var resourceObject = GetObject(string.Format("{0}_{1}", formType.Name, propertyInfo.Name), cultureInfo);

            // A null result keeps the value the designer set, so partly translated resources leave
            // the other captions unchanged.
            if (resourceObject == null)
            {
                // resource with the requested name was not found
                return;
            }

            // set the components properties to the localized string
            // SetValue can fail (properties can be read-only)
            propertyInfo.SetValue(form, resourceObject, null);
        }

        /// <summary>
        /// Localize form controls properties.
        /// </summary>
        /// <param name="form">Form to be localized.</param>
        /// <param name="cultureInfo">Culture to be used for localization.</param>
        /// <param name="formType">Type of form.</param>
        /// <param name="propertyName">Name of property.</param>
        private static void LocalizeControlsProperties(Form form, CultureInfo cultureInfo, Type formType, string propertyName)
        {
            // DeclaredOnly limits the walk to fields of the most derived class, so controls held
            // in fields of a base form are not visited. Instance plus NonPublic matches the
            // private fields a designer generates; fields whose type has no matching property are
            // skipped one level down.
            foreach (var componentInfo in formType
                .GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.NonPublic))
            {
                // iterate over components of form
                LocalizeControlProperties(form, cultureInfo, formType, propertyName, componentInfo);
            }
        }
        /// <summary>
        /// Localize form control/component properties.
        /// </summary>
        /// <param name="form">Form to be localized.</param>
        /// <param name="cultureInfo">Culture to be used for localization.</param>
        /// <param name="formType">Type of form.</param>
        /// <param name="propertyName">Name of property.</param>
        /// <param name="componentInfo">Reference info of the component.</param>
        private static void LocalizeControlProperties(Form form, CultureInfo cultureInfo, Type formType, string propertyName, FieldInfo componentInfo)
        {
            // get the properties
            var propertyInfo = componentInfo.FieldType.GetProperty(propertyName);

            // The property is looked up on the declared field type, not the stored object's type,
            // so a field declared as object is skipped even if it holds a control.
            if (propertyInfo == null)
            {
                // if the property should be localized is not found - skip it
                return;
            }

            // get the localized string
            var resourceObject = GetObject(
                string.Format("{0}_{1}_{2}", formType.Name, componentInfo.Name, propertyInfo.Name),
                cultureInfo);

            // The resource is checked before the field is read, so fields without a translation
            // are never read.
            if (resourceObject == null)
            {
                // resource with the requested name was not found
                return;
            }

            // get the component
            var theComponentInstance = componentInfo.GetValue(form);

            // A field can still be null, for example before the form's controls are created; there
            // is no object to write to.
            if (theComponentInstance == null)
            {
                return;
            }

            // set the components properties to the localized string
            // SetValue can fail (properties can be read-only)
            propertyInfo.SetValue(theComponentInstance, resourceObject, null);
        }


        /// <summary>
        /// Localize form with culture taken from current thread.
        /// </summary>
        /// <param name="form">Form to be localized.</param>
        public static void LocalizeForm(this Form form)
        {
            // Uses the thread's UI culture, which this code never sets from CurrentCulturalInfo,
            // so the two can differ.
            var cultureInfo = Thread.CurrentThread.CurrentUICulture;

            LocalizeForm(form, cultureInfo);
        }

        /// <summary>
        /// Localize several forms with culture from argument.
        /// </summary>
        /// <param name="forms">Collection of forms to be localized.</param>
        /// <param name="cultureInfo">Culture to be used for localization.</param>
        public static void LocalizeForms(IEnumerable<Form> forms, CultureInfo cultureInfo)
        {
            // Each form is localized in turn with the same culture; a null entry would throw
            // inside LocalizeForm when GetType is called.
            foreach (var form in forms)
            {
                LocalizeForm(form, cultureInfo);
            }
        }

        /// <summary>
        /// Localize several forms with culture taken from current thread.
        /// </summary>
        /// <param name="forms">Collection of forms to be localized.</param>
        public static void LocalizeForms(IEnumerable<Form> forms)
        {
            var cultureInfo = Thread.CurrentThread.CurrentUICulture;

            LocalizeForms(forms, cultureInfo);
        }

        /// <summary>
        /// Localize currently displayed forms.
        /// </summary>
        /// <param name="cultureInfo">Culture to be used for localization.</param>
        public static void LocalizeOpenForms(CultureInfo cultureInfo)
        {
            // OfType turns the non-generic OpenForms collection into a typed sequence. ToList
            // takes a snapshot, so forms that open or close during localization do not change the
            // collection being iterated.
            var forms = Application.OpenForms.OfType<Form>().ToList();
            LocalizeForms(forms, cultureInfo);
        }

        /// <summary>
        /// Localize currently displayed forms with culture taken from current thread.
        /// </summary>
        public static void LocalizeOpenForms()
        {
            // Same thread-culture rule as the single-form overload.
            var cultureInfo = Thread.CurrentThread.CurrentUICulture;
            LocalizeOpenForms(cultureInfo);
        }


        /// <summary>
        /// Check if app is loaded in German.
        /// </summary>
        /// <returns>Is german selected.</returns>
        public static bool IsGerman()
        {
            // Equals here is ordinal and case-sensitive, so "de-de" does not match. Reading
            // through the getter means an unset language reads as en-US and gives false.
            return CurrentCulturalInfo.Equals("de-DE");
        }

        /// <summary>
        /// Check if app is loaded in CZ.
        /// </summary>
        /// <returns>Is CZ selected.</returns>
        public static bool IsCzech()
        {
            // Same exact comparison as IsGerman, against "cs-CZ".
            return CurrentCulturalInfo.Equals("cs-CZ");
        }

        // Properties which should be localized in a form.
        private static readonly string[] _controlProperties =
        {
            "Text",
        };

        // Resource manager. The built table keeps one name of a pair differing in case only (CONNECTED and
        // Connected), so the lookup ignores case to find both.
        private static ResourceManager _resourceManager =
            new ResourceManager("Locale.strings", Assembly.GetExecutingAssembly()) { IgnoreCase = true };

        /// <summary>
        /// GetCurrentClassLogger names the logger after this class; both unsupported-culture
        /// branches above log through it at Error level.
        /// </summary>
        static readonly Logger RLogger = LogManager.GetCurrentClassLogger();
    }
}
