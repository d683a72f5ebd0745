/*
 * Animates the tray icon while missed messages or calls are pending and runs their stored handlers
 * when they are processed. Pending events live in _missedEvents, keyed by kind with one handler
 * each; adding or removing an entry picks which of three preloaded 16-frame icon clips the timer
 * plays, with the combined clip once both kinds are pending. A System.Timers.Timer ticking every
 * 150 ms advances the frame index in TimerOnElapsed. ClearMissedStaff stops the timer, restores
 * the icon the tray had at construction and empties the dictionary, and both ProcessMissedEvent
 * and Dispose end with it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Timers;
using ElleLia.Common;

namespace GUI.WPF
{
	public partial class WpfTrayNotificator : IDisposable
    {
		#region Private enums

        /// <summary>
        /// Kinds of pending event; MissedMessageAndCall is never stored as a key and only selects
        /// the combined animation clip.
        /// </summary>
        private enum MissedEvent
        {
            None,
            MissedMessage,
            MissedCall,
            MissedMessageAndCall
        }

        #endregion
        #region Constants

        public const double RTimerTickInterval = 150;

        /// <summary>
        /// Count of pending kinds at which SetMissedEvent switches to the combined clip; with only
        /// two storable kinds this means both are pending.
        /// </summary>
        private const int RMaxMissedEvents = 2;
        /// <summary>
        /// Frames per clip; LoadIcoFromResource reads resources suffixed 1 through this value.
        /// </summary>
        private const int RMaxIconsCount = 16;

        //Icon names in resources
        private const string RMissedMessageIconsName = "TrayMsg";
        private const string RMissedCallIconsName = "TrayCall";
        private const string RMissedMessageCallIconsName = "TrayMsgCall";

        private const int StandartTrayMessageDuration = 5000;

        #endregion
        #region Fields

        private readonly Hardcodet.Wpf.TaskbarNotification.TaskbarIcon _taskBarIcon;

        private readonly Icon _defaultIcon;
        private readonly List<Icon> _messageAnimationIcons;
        private readonly List<Icon> _callAnimationIcons;
        private readonly List<Icon> _messageAndCallAnimationIcons;

        private List<Icon> _currentAnimationIcons;

        private int _currentIconIndex;
        private readonly Timer _timer;

        /// <summary>
        /// Pending events, at most one per kind; the handler kept is the first one set, and later
        /// ones for the same kind are ignored.
        /// </summary>
        private readonly Dictionary<MissedEvent, MissedEventHander> _missedEvents;

        #endregion

        #region Constructors

        public WpfTrayNotificator(Hardcodet.Wpf.TaskbarNotification.TaskbarIcon taskbarIcon)
        {
            _missedEvents = new Dictionary<MissedEvent, MissedEventHander>();
            
            _taskBarIcon = taskbarIcon;
            // Captured as the resting icon that every clear or animation failure restores.
            _defaultIcon = _taskBarIcon.Icon;

            _timer = new Timer(RTimerTickInterval);
            _timer.Elapsed += TimerOnElapsed;

            _messageAnimationIcons = LoadIcoFromResource(RMissedMessageIconsName);
            _callAnimationIcons = LoadIcoFromResource(RMissedCallIconsName);
            _messageAndCallAnimationIcons = LoadIcoFromResource(RMissedMessageCallIconsName);
        }

        #endregion
        #region Public properties

        public bool HasMissedEvent
        {
            get { return HasMissedMessage || HasMissedCall; }
        }
        public bool HasMissedMessage
        {
            get { return _missedEvents.ContainsKey(MissedEvent.MissedMessage); }
        }
        public bool HasMissedCall
        {
            get { return _missedEvents.ContainsKey(MissedEvent.MissedCall); }
        }

        #endregion Public properties

        #region Public methods

        public void SetMissedMessage(MissedEventHander handler)
        {
            SetMissedEvent(MissedEvent.MissedMessage, handler);
        }

        public void SetMissedCall(MissedEventHander handler)
        {
            SetMissedEvent(MissedEvent.MissedCall, handler);
        }

        public void RemoveMissedMessage()
        {
            RemoveMissedEvent(MissedEvent.MissedMessage);
        }

        /// <summary>
        /// Runs each pending handler and removes its entry one at a time, so the loop ends when the
        /// dictionary is empty; the final clear stops the animation and restores the default icon.
        /// </summary>
        public void ProcessMissedEvent()
        {
            while (_missedEvents.Count != 0)
            {
                var missedEvent = _missedEvents.First();
                missedEvent.Value();
                _missedEvents.Remove(missedEvent.Key);
            }

            ClearMissedStaff();
        }

        public void RemoveMissedCall()
        {
            RemoveMissedEvent(MissedEvent.MissedCall);
        }

        #endregion Public methods

        #region Private methods

        /// <summary>
        /// Shows the current frame and advances the index; when the index reaches Count the tick
        /// only resets it to 0, so a 16-frame clip repeats every 17 ticks, about 2.55 s at 150 ms,
        /// with the last frame held for two ticks.
        /// </summary>
        private void TimerOnElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (_currentIconIndex < _currentAnimationIcons.Count)
                {
                    _taskBarIcon.Icon = _currentAnimationIcons[_currentIconIndex];
                    _currentIconIndex++;
                }
                else
                {
                    _currentIconIndex = 0;
                }
            }
            catch (Exception)
            {
                // Any exception while swapping frames stops the timer and puts the default icon
                // back, ending the animation until a new event is set.
                _timer.Stop();
                _taskBarIcon.Icon = _defaultIcon;
            }
        }

        /// <summary>
        /// Loads the assembly named DBService and reads icons named icoTypeName plus 1 to 16 from
        /// its Properties.Resources, e.g. TrayCall1 to TrayCall16; the list always has 16 entries,
        /// and a name not found yields a null entry because ResourceManager.GetObject returns null.
        /// </summary>
        private List<Icon> LoadIcoFromResource(string icoTypeName)
        {
            var res = new List<Icon>();
            var assName = "DBService";
            var assembly = Assembly.Load(assName);
            var rm = new ResourceManager(assName + ".Properties.Resources", assembly);

            for (var i = 1; i <= RMaxIconsCount; i++)
            {
                var icon = (Icon)rm.GetObject(icoTypeName + Convert.ToString(i));
                res.Add(icon);
            }

            return res;
        }

        /// <summary>
        /// Ignores a kind already pending. Otherwise stores it and chooses a clip: with a message
        /// pending and a call added the count reaches 2 and the combined clip plays, while a first
        /// event plays its own clip. The frame index restarts at 0 and the timer starts, which has
        /// no effect if it is already running.
        /// </summary>
        private void SetMissedEvent(MissedEvent missedEvent, MissedEventHander handler)
        {
            if (_missedEvents.ContainsKey(missedEvent))
            {
                return;
            }

            _missedEvents[missedEvent] = handler;
            if (_missedEvents.Count >= RMaxMissedEvents)
            {
                SetAnimationClip(MissedEvent.MissedMessageAndCall);
            }
            else
            {
                SetAnimationClip(missedEvent);
            }
            _currentIconIndex = 0;
            _timer.Start();
        }

        /// <summary>
        /// Does nothing if the kind is not pending. Removing the last pending kind clears
        /// everything; removing one of two switches to the clip of the remaining kind while the
        /// timer keeps running and the frame index is kept.
        /// </summary>
        private void RemoveMissedEvent(MissedEvent missedEvent)
        {
            if (_missedEvents.ContainsKey(missedEvent))
            {
                if (_missedEvents.Count == 1)
                {
                    ClearMissedStaff();
                }
                else
                {
                    _missedEvents.Remove(missedEvent);
                    switch (missedEvent)
                    {
                        case MissedEvent.MissedMessage:
                            SetAnimationClip(MissedEvent.MissedCall);
                            break;
                        case MissedEvent.MissedCall:
                            SetAnimationClip(MissedEvent.MissedMessage);
                            break;
                    }
                }
            }
        }

        private void ClearMissedStaff()
        {
            _timer.Stop();
            _taskBarIcon.Icon = _defaultIcon;
            _missedEvents.Clear();
        }

        /// <summary>
        /// Points _currentAnimationIcons at one of the preloaded lists; any other value leaves the
        /// current clip unchanged.
        /// </summary>
        private void SetAnimationClip(MissedEvent missedEvent)
        {
            switch (missedEvent)
            {
                case MissedEvent.MissedMessage:
                    _currentAnimationIcons = _messageAnimationIcons;
                    break;
                case MissedEvent.MissedCall:
                    _currentAnimationIcons = _callAnimationIcons;
                    break;
                case MissedEvent.MissedMessageAndCall:
                    _currentAnimationIcons = _messageAndCallAnimationIcons;
                    break;
            }
        }

        #endregion Private methods

        #region IDisposable implementation

        /// <summary>
        /// Stops the animation, restores the default icon and drops pending handlers without
        /// running them.
        /// </summary>
        public void Dispose()
        {
            ClearMissedStaff();
        }

        #endregion IDisposable implementation
    }
}
