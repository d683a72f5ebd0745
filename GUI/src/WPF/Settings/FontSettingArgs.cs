/*
 * Event-args type carrying no data beyond EventArgs itself.
 */
using System;
using System.Reflection;

namespace GUI.WPF.Settings
{
    [Obfuscation(Exclude = true)]
    public class FontSettingArgs : EventArgs
    {

    }
}
