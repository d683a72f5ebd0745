/*
 * Empty internal attribute with no members, usable only as a marker.
 */
using System;

namespace LyncWrapper.JSON
{
    class ScriptIgnoreAttribute : Attribute
    {
    }
}
