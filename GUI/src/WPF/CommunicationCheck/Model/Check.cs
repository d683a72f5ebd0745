using System.Linq;
using GarviDex;
using GarviDex.UI;

namespace GUI.WPF.CommunicationCheck.Model
{
    /// <summary>Whether the profile holds an enabled account of a kind.</summary>
    internal static class Check
    {
        public static bool AccountEnabledInSettings(TorbeLioManager profiler, AccountType type)
        {
            switch (type)
            {
                case AccountType.Sip:
                    return profiler.Sip.Any(a => a.Enabled);
                case AccountType.GroupWise:
                    return profiler.GwList.Any(a => a.Enabled);
                case AccountType.MsExchange:
                    return profiler.MsExchangeList.Any(a => a.Enabled);
                case AccountType.SalesForce:
                    return profiler.SalesForceList.Any(a => a.Enabled);
                case AccountType.Skype:
                    return profiler.SkypeAccounts.Any(a => a.Enabled);
                case AccountType.Lync:
                    return profiler.LyncAccounts.Any(a => a.Enabled);
                case AccountType.ICQ:
                    return profiler.ICQAccounts.Any(a => a.Enabled);
                case AccountType.AIM:
                    return profiler.AIMAccounts.Any(a => a.Enabled);
                case AccountType.Novell:
                    return profiler.NovellAccounts.Any(a => a.Enabled);
                case AccountType.Twitter:
                    return profiler.TwitterTokens.Any(a => a.Enabled);
                case AccountType.LinkedIn:
                    return profiler.LinkedInTokens.Any(a => a.Enabled);
                case AccountType.Xmpp:
                case AccountType.Facebook:
                case AccountType.GoogleTalk:
                case AccountType.Vkontakte:
                    return profiler.ImList.Any(a => a.Enabled) || (profiler.IM != null && !profiler.IM.IsEmpty() && profiler.IM.Enabled);
                default:
                    return true;
            }
        }
    }
}
