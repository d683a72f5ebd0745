/*
 * Event arguments: one pairs a line view model with its state captured at construction, the other
 * wraps a call line model.
 */
using System;

namespace GUI.WPF.Controls.CallLineItem
{
    using GUI.WPF.Controls.CallLineItem.Model;
    public class LineStateArgs : EventArgs
    {
        public LineStateArgs(ViewModel.LineViewModel line)
        {
            this.Line = line;
            // Read once here, so State stays fixed even if the line's state changes later; a null
            // line throws.
            this.State = line.LineState;
        }

        public ViewModel.LineViewModel Line { get; private set; }
        public ElleLia.Enums.EnuLineState State { get; private set; }
    }

    public class CallLineArgs : EventArgs
    {
        public CallLineArgs(ICallLineModel line)
        {
            this.Line = line;
        }

        public ICallLineModel Line { get; private set; }
    }
}
