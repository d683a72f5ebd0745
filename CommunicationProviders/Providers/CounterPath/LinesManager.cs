/*
 * The SIP call lines: each call of the phone provider stands on a line; one line is the active
 * one, the others are free or hold their call.
 */
using System.Linq;
using CommunicationProviders.Providers.CounterPath;
using ElleLia.Enums;

namespace CommunicationProviders
{
    public class LinesManager
    {
        public const byte LinesCount = 6;

        private static readonly LinesManager RInstance = new LinesManager();

        public static LinesManager Instance
        {
            get { return RInstance; }
        }

        internal CounterPathProvider Provider { get; set; }

        /// <summary>The active line, 1..LinesCount; 0 when none.</summary>
        public byte ActiveLine { get; internal set; }

        public SipCall GetCall(byte line)
        {
            SipCall call = null;
            if (Provider != null)
            {
                Provider.CallList.TryGetValue(line, out call);
            }
            return call;
        }

        internal byte GetFreeLine()
        {
            for (byte line = 1; line <= LinesCount; line++)
            {
                if (GetCall(line) == null)
                {
                    return line;
                }
            }
            return 0;
        }

        private static bool IsTalking(SipCall call)
        {
            return call != null && (call.State == EnuCallStates.Connected || call.State == EnuCallStates.LocalHold);
        }

        /// <summary>Puts every connected call but the one on the line on hold.</summary>
        internal void HoldActiveExcept(byte line)
        {
            if (Provider == null)
            {
                return;
            }
            foreach (var call in Provider.CallList.Values.Where(c => c.Line != line && c.State == EnuCallStates.Connected).ToList())
            {
                call.Call.Hold(true);
            }
        }

        /// <summary>The user picks a line: the other calls go on hold; the line's call is answered or taken off hold.</summary>
        public void UserClickOnLine(byte line)
        {
            HoldActiveExcept(line);
            ActiveLine = line;
            var call = GetCall(line);
            if (call == null)
            {
                return;
            }
            if (call.State == EnuCallStates.Incoming)
            {
                call.Call.Answer();
            }
            else if (call.State == EnuCallStates.LocalHold)
            {
                call.Call.Hold(false);
            }
        }

        /// <summary>A line's call can be passed on while another line holds a talking call.</summary>
        public bool IsCanTransfer(byte line)
        {
            return IsTalking(GetCall(line)) && Provider.CallList.Values.Any(c => c.Line != line && IsTalking(c));
        }

        public bool IsCanConference(byte line)
        {
            return IsCanTransfer(line);
        }

        public void HangupActiveSIP()
        {
            var call = GetCall(ActiveLine);
            if (call != null)
            {
                call.HungUp();
            }
        }
    }
}
