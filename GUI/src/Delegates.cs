using System;
using ElleLia.Providers;
using GUI.Enums;

namespace GUI
{
    /// <summary>Runs a missed call or message event when the user opens the tray.</summary>
    public delegate void MissedEventHander();
}

namespace GUI.ConnectionState
{
    public delegate IState CretateState(AbstractAccount account, string error, int errorCode);

    public delegate void SetLcdStateHandler(EnuLcdLeds led, EnuLedStatus status);
}

namespace GUI.PoolBackgroundWorker
{
    public delegate object Funktion(object value);

    public delegate void EventResult(object result);

    public delegate void EventStart();

    public delegate void EventEnd();
}
