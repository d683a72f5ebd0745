using System.Collections.Generic;
using System.Windows.Forms;

internal class PackedData
{
    internal static Dictionary<string, int> Entries;
}
