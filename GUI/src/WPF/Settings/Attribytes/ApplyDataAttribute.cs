/*
 * Defines an empty marker attribute, allowed repeatedly on any target and not inherited.
 */
using System;

namespace GUI.WPF.Settings.Attribytes
{
    [AttributeUsage(AttributeTargets.All, Inherited = false,
    AllowMultiple = true)]
    internal sealed class ApplyDataAttribute : Attribute
    {
        public ApplyDataAttribute()
        {
        }
    }
}
