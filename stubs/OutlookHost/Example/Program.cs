/*
 * Example of the host's part (stands in for Outlook loading the add-in): it starts the add-in,
 * which hands over and loads its ribbon, clicks the ribbon's button, which starts the client
 * through KomnicatorStarter from the folder in the client's registry key, and opens an item of
 * each of the client's mail classes to show the form region registered for it.
 * Usage: OutlookHostExample.exe [client folder]; a folder given is written to that registry key.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Microsoft.Win32;
using OutlookIntegrationAddIn;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length > 0)
        {
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\Software\RalreLix\Komnicator", "Path", args[0]);
        }

        var addIn = new ThisAddIn(new Factory());
        addIn.OnStartup();
        foreach (var ribbon in addIn.Ribbons)
        {
            Console.WriteLine("ribbon {0} loaded on {1}", ribbon.Name, ribbon.RibbonType);
        }

        var button = addIn.Ribbons.SelectMany(r => r.Tabs).SelectMany(t => t.Groups).SelectMany(g => g.Items).OfType<RibbonButton>().First();
        Console.WriteLine("clicking '{0}' (client folder: {1})", button.Label, ElleLia.KomnicatorPath.GetPath());
        button.PerformClick();

        var failed = 0;
        foreach (var kind in new[] { "Im", "Sms", "IncomeSip", "OutSip", "MissSip", "IncomeSkype", "OutSkype", "MissSkype" })
        {
            var item = new MailItem { MessageClass = "IPM.Note.CustomMail" + kind };
            var region = addIn.OpenItem(item);
            Console.WriteLine("{0}: {1}", item.MessageClass, region == null ? "no form region" : "form region " + region.Name);
            failed += region == null ? 1 : 0;
            region?.CloseRegion();
        }

        return failed;
    }
}
