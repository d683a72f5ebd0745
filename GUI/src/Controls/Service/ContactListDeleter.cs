namespace GUI.Controls.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Builds the question shown before contacts or categories are deleted: the message, then one name a line.
    /// </summary>
    public static class ContactListDeleter
    {
        public static string CreateStringDeleteValue(List<DeleteValue> values, string message)
        {
            return message + Environment.NewLine + string.Join(Environment.NewLine, values.Select(value => value.DisplayName));
        }
    }
}
