/*
 * Finds the first custom attribute of type T on a member, or null when none matches.
 */
using System.Reflection;

namespace GarviDex.Common
{
    public static class AttributeWorks<T> where T : class
    {
        public static T GetObjectAttribute(MemberInfo paramType)
        {
            // Passing false skips inherited attributes, so only those declared on the member
            // itself are scanned.
            object[] attributes = paramType.GetCustomAttributes(false);
            foreach (object attrib in attributes)
            {
                if (attrib is T)
                {
                    // Возвращает первый найденный атрибут для данного объекта.
                    return (T)attrib;
                }
            }
            return null;
        }
    }
}
