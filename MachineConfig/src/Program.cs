/*
 * Opens the computer-wide configuration file, loads it as XML and edits only the first
 * DbProviderFactories element found anywhere in it. Among its "add" children named "SQLite Data
 * Provider", entries are split by whether their type attribute contains "Version". A new
 * unversioned entry is appended when there is no match, or when every typed match is versioned. A
 * Changed handler sets a static flag on any edit, and the file is written back only when that flag
 * is set.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Xml;

namespace MachineConfig
{
    static class Program
    {
        /// <summary>
        /// Set by xml_Changed and read once at the end of SetMachineConfig to decide whether to
        /// save.
        /// </summary>
        static bool _xmlChnaged = false;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SetMachineConfig();
        }

        public static void SetMachineConfig()
        {
            Configuration config = ConfigurationManager.OpenMachineConfiguration();
            XElement xml = XElement.Load(config.FilePath);

            // LINQ to XML raises Changed on every ancestor of an edited node, so this root handler
            // alone sees the Add calls below.
            xml.Changed += new EventHandler<XObjectChangeEventArgs>(xml_Changed);

            // If no DbProviderFactories element exists, nothing is added and the file is not
            // saved.
            XElement dbProviderFactories = xml.Descendants("DbProviderFactories").FirstOrDefault();
            if (dbProviderFactories != null)
            {
                dbProviderFactories.Changed += new EventHandler<XObjectChangeEventArgs>(xml_Changed);
                // The element name is matched ignoring case, but the name attribute must match
                // exactly and case-sensitively.
                List<XElement> providers = dbProviderFactories.Elements().Where(element => element.Name.LocalName.Equals("add", StringComparison.CurrentCultureIgnoreCase)).Where(provider => provider.Attribute("name") != null && provider.Attribute("name").Value.Equals("SQLite Data Provider")).ToList();
                if (providers.Count == 0)
                {
                    XElement newKey = CreateElement();
                    dbProviderFactories.Add(newKey);
                }
                else
                {
                    // Entries with no type attribute fall into neither list. For example, a single
                    // match without a type gives 0 and 0, so nothing is added.
                    List<XElement> versionProviders = providers.Where(provider => provider.Attribute("type") != null && provider.Attribute("type").Value.Contains("Version")).ToList();
                    List<XElement> nonVersionProviders = providers.Where(provider => provider.Attribute("type") != null && !provider.Attribute("type").Value.Contains("Version")).ToList();
                    if (versionProviders.Count > 0 && nonVersionProviders.Count == 0)
                    {
                        XElement newKey = CreateElement();
                        dbProviderFactories.Add(newKey);
                    }
                }
                // Removing a newly built delegate works because delegates compare equal by target
                // and method; the root subscription stays in place.
                dbProviderFactories.Changed -= new EventHandler<XObjectChangeEventArgs>(xml_Changed);
            }
            if (_xmlChnaged)
            {
                xml.Save(config.FilePath);
            }
        }

        static void xml_Changed(object sender, XObjectChangeEventArgs e)
        {
            _xmlChnaged = true;
        }

        static XElement CreateElement()
        {
            XElement newKey = new XElement("add");
            XAttribute name = new XAttribute("name", "SQLite Data Provider");
            newKey.Add(name);
            XAttribute invariant = new XAttribute("invariant", "System.Data.SQLite");
            newKey.Add(invariant);
            // This type has no Version part, so on a later run the entry counts as non-versioned
            // and no second copy is added.
            XAttribute type = new XAttribute("type", "System.Data.SQLite.SQLiteFactory, System.Data.SQLite");
            newKey.Add(type);
            XAttribute description = new XAttribute("description", ".Net Framework Data Provider for SQLite");
            newKey.Add(description);
            return newKey;
        }

        /// <summary>
        /// Searches depth-first, returning the first descendant whose name matches ignoring case,
        /// or null if none does.
        /// </summary>
        static XmlNode FindNode(XmlNode node, string name)
        {
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return child;
                }
                XmlNode result = FindNode(child, name);
                if (result != null && result.Name.Equals(name, StringComparison.CurrentCultureIgnoreCase))
                {
                    return result;
                }
            }
            return null;
        }
    }
}
