/*
 * Stand-in for Microsoft.Office.Tools.Outlook, the add-in runtime's Outlook layer: the factory
 * handed to the add-in, the add-in base class that Outlook starts, and form regions with their
 * manifests. OpenItem does what Outlook does on opening an item: it builds the form region whose
 * factory is registered for the item's message class and raises FormRegionShowing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory
    {
        private readonly RibbonFactory _ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return _ribbonFactory;
        }

        public FormRegionManifest CreateFormRegionManifest()
        {
            return new FormRegionManifest();
        }
    }

    public enum FormRegionType
    {
        Separate,
        Adjoining,
        Replacement,
        ReplaceAll
    }

    public class FormRegionManifestIcons
    {
        public Icon Default { get; set; }
        public Icon Encrypted { get; set; }
        public Icon Forwarded { get; set; }
        public Image Page { get; set; }
        public Icon Read { get; set; }
        public Icon Recurring { get; set; }
        public Icon Replied { get; set; }
        public Icon Signed { get; set; }
        public Icon Submitted { get; set; }
        public Icon Unread { get; set; }
        public Icon Unsent { get; set; }
        public Icon Window { get; set; }
    }

    public class FormRegionManifest
    {
        public FormRegionManifest()
        {
            Icons = new FormRegionManifestIcons();
        }

        public string FormRegionName { get; set; }

        public FormRegionType FormRegionType { get; set; }

        public FormRegionManifestIcons Icons { get; private set; }

        public bool ShowInspectorCompose { get; set; }

        public bool ShowReadingPane { get; set; }

        public string Title { get; set; }
    }

    /// <summary>Names a message class whose items show the region the marked factory builds.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FormRegionMessageClassAttribute : Attribute
    {
        public FormRegionMessageClassAttribute(string messageClass)
        {
            MessageClass = messageClass;
        }

        public string MessageClass { get; private set; }
    }

    public interface IFormRegionFactory
    {
        FormRegionManifest Manifest { get; }

        FormRegionBase CreateFormRegion(FormRegion formRegion);
    }

    public class FormRegionBase : UserControl
    {
        public FormRegionBase(Factory factory, FormRegion formRegion)
        {
            OutlookFormRegion = formRegion;
        }

        public FormRegion OutlookFormRegion { get; private set; }

        public object OutlookItem
        {
            get { return OutlookFormRegion.Item; }
        }

        public event EventHandler FormRegionShowing;

        public event EventHandler FormRegionClosed;

        internal void RaiseShowing()
        {
            if (FormRegionShowing != null)
            {
                FormRegionShowing(this, EventArgs.Empty);
            }
        }

        /// <summary>What Outlook does when the item's window closes.</summary>
        public void CloseRegion()
        {
            if (FormRegionClosed != null)
            {
                FormRegionClosed(this, EventArgs.Empty);
            }

            Dispose();
        }
    }

    public abstract class OutlookAddInBase
    {
        private readonly List<RibbonBase> _ribbons = new List<RibbonBase>();
        private readonly List<IFormRegionFactory> _formRegionFactories = new List<IFormRegionFactory>();

        protected OutlookAddInBase(Factory factory)
        {
            Factory = factory;
        }

        public Factory Factory { get; private set; }

        public IList<RibbonBase> Ribbons
        {
            get { return _ribbons; }
        }

        protected virtual RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[0];
        }

        protected virtual IFormRegionFactory[] CreateFormRegionFactories()
        {
            return new IFormRegionFactory[0];
        }

        /// <summary>What Outlook does when it loads the add-in: takes its ribbons and form regions and loads the ribbons.</summary>
        public void OnStartup()
        {
            _ribbons.AddRange(CreateRibbonObjects());
            _formRegionFactories.AddRange(CreateFormRegionFactories());
            foreach (var ribbon in _ribbons)
            {
                ribbon.PerformLoad();
            }
        }

        /// <summary>Opens the item in a window with the add-in's form region for its message class; null when none is registered.</summary>
        public FormRegionBase OpenItem(MailItem item)
        {
            var factory = _formRegionFactories.FirstOrDefault(f => f.GetType()
                .GetCustomAttributes(typeof(FormRegionMessageClassAttribute), true)
                .Cast<FormRegionMessageClassAttribute>()
                .Any(a => string.Equals(a.MessageClass, item.MessageClass, StringComparison.OrdinalIgnoreCase)));
            if (factory == null)
            {
                return null;
            }

            var inspector = new Inspector { CurrentItem = item };
            var region = factory.CreateFormRegion(new FormRegion(inspector));
            region.RaiseShowing();
            return region;
        }
    }
}
