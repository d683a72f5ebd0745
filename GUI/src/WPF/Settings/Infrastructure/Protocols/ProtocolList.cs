using System.Collections.Generic;

namespace GUI.WPF.Settings.Infrastructure.Protocols
{
    /// <summary>
    /// The protocols offered by the account builders
    /// </summary>
    public class ProtocolList : List<ProtocolItem>
    {
    }
}
