using System;

namespace CommunicationProviders.Providers.CounterPath
{
    /// <summary>Passes the party of one line's call on to the party of another line's call.</summary>
    public class AttendedTransfer
    {
        public AttendedTransfer(byte line, byte targetLine)
        {
            Line = line;
            TargetLine = targetLine;
        }

        public byte Line { get; private set; }

        public byte TargetLine { get; private set; }

        public void Execute()
        {
            if (!LinesManager.Instance.IsCanTransfer(Line))
            {
                throw new InvalidOperationException("No call to transfer to");
            }
            var call = LinesManager.Instance.GetCall(Line);
            var target = LinesManager.Instance.GetCall(TargetLine);
            if (target == null || target == call)
            {
                throw new InvalidOperationException("No call to transfer to");
            }
            call.Call.AttendedTransfer(target.Call);
        }
    }
}
