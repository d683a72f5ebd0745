/*
 * Passes HistoryChangeRequest events from the static event broker on to local subscribers. It also
 * rewrites RTF text through a fixed series of string insertions and replacements.
 */
using System;
using GUI.WPF.ContactHistory.Args;
using ElleLia.EventBroker;

namespace GUI.WPF.ContactHistory
{
    public partial class ContactHistoryDataReciever
    {
        public event MyEventHandler NewTextRecieved;

        public ContactHistoryDataReciever()
        {
            // Starting with an empty handler lets OnNewTextRecieved raise the event without a null
            // check, even before anyone subscribes.
            NewTextRecieved = delegate
            {
            };
            // Subscribing here means each instance receives every HistoryChangeRequest published
            // through the broker and passes it on with itself as sender.
            EventBroker<HistoryChangeRequest>.Events += OnNewTextRecieved;
        }

        private void OnNewTextRecieved(object sender, HistoryChangeRequest e)
        {
            NewTextRecieved(this, e);
        }

        public string GetColoredRtf(string strRtf)
        {
            // The insertion and the first replacement run only when this check returns false; the
            // later replacements always run.
            if (!eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eIyZVkxnm(1080))
            {
                int start = strRtf.IndexOf(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71152));
                // The marker must occur in strRtf, because a start of -1 makes IndexOf throw
                // ArgumentOutOfRangeException.
                int insertIndex = strRtf.IndexOf('{', start);
                if (insertIndex == -1)
                {
                    // With no '{' after the marker, the text goes before the character just ahead
                    // of the next '}'; for example, a '}' at 40 gives index 39.
                    insertIndex = strRtf.IndexOf('}', start) - 1;
                }
                strRtf = strRtf.Insert(insertIndex, eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71164));
                strRtf = strRtf.Replace(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71366), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71388));
            }
            // The replacements run in order, so each one also sees any text that earlier ones
            // produced.
            strRtf = strRtf.Replace(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71406), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71430));
            strRtf = strRtf.Replace(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71448), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71472));
            strRtf = strRtf.Replace(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71492), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71506));
            strRtf = strRtf.Replace(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71518), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71534));
            strRtf = strRtf.Replace(eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71544), eRcOvOehnaOwWvffFI.eFWJQUKe0nZ4I7fibS.eRBOVaylL(71560));
            return strRtf;
        }
    }
}
