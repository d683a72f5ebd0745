using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Tools;

namespace GUI.Notify
{
    public partial class SystemTrayNotificator : IDisposable
    {
        #region Constants

        public const int RTimerTickInterval = 150;

        private const int RMaxMissedEvents = 2;
        private const int RMaxIconsCount = 16;

        private const string RMissedMessageIconsName = "TrayMsg";
        private const string RMissedCallIconsName = "TrayCall";
        private const string RMissedMessageCallIconsName = "TrayMsgCall";

        private const int StandartTrayMessageDuration = 5000;

        private enum MissedEvent
        {
            None = 0,
            MissedMessage,
            MissedCall,
            MissedMessageAndCall
        }

        #endregion

        #region Fields

        private NotifyIcon _systrayIcon;
        private Icon _defaultIcon;
        private readonly List<Icon> _messageAnimationIcons;
        private readonly List<Icon> _callAnimationIcons;
        private readonly List<Icon> _messageAndCallAnimationIcons;
        private List<Icon> _currentAnimationIcons;
        private int _currentIconIndex;
        private Timer _timer;

        private Dictionary<MissedEvent, MissedEventHander>  _missedEvents;

        #endregion

        /// <summary>
        /// Подсказка при наведении на иконку в трее
        /// </summary>
        public String Text
        {
            get { return _systrayIcon.Text; }
            set { _systrayIcon.Text = value; }
        }

        /// <summary>
        /// Контекстное меню иконки в трее
        /// </summary>
        public ContextMenuStrip ContextMenuStrip
        {
            get { return _systrayIcon.ContextMenuStrip; }
            set { _systrayIcon.ContextMenuStrip = value; }
        }

        /// <summary>
        /// Событие нажатия на иконку в трее
        /// </summary>
        public MouseEventHandler MouseClick
        {
            set { _systrayIcon.MouseClick += value; }
        }

        /// <summary>
        /// Событие двойного нажатия на иконку в трее
        /// </summary>
        public MouseEventHandler MouseDoubleClick
        {
            set { _systrayIcon.MouseDoubleClick += value; }
        }

        /// <summary>
        /// True, если есть хотя бы одно пропущенное
        /// событие (звонок или сообщение)
        /// </summary>
        public bool HasMissedEvent
        {
            get { return HasMissedMessage || HasMissedCall; }
        }

        /// <summary>
        /// True, если есть пропущенное сообщение
        /// </summary>
        public bool HasMissedMessage
        {
            get { return _missedEvents.ContainsKey(MissedEvent.MissedMessage); }
        }

        /// <summary>
        /// True, если есть пропущенный звонок
        /// </summary>
        public bool HasMissedCall
        {
            get { return _missedEvents.ContainsKey(MissedEvent.MissedCall); }
        }

        /// <summary>
        /// Сработает, если избавиться от надоедливой иконки
        /// </summary>
        /// <param name="handler"></param>
        public void SetMissedMessage(MissedEventHander handler)
        {
            SetMissedEvent(MissedEvent.MissedMessage, handler);
        }

        /// <summary>
        /// Сработает, если избавиться от надоедливой иконки
        /// </summary>
        /// <param name="handler"></param>
        public void SetMissedCall(MissedEventHander handler)
        {
            SetMissedEvent(MissedEvent.MissedCall, handler);
        }

        /// <summary>
        /// Убирает указанное пропущенное сообщение из списка
        /// и запускает соответствующую анимацию в трее
        /// </summary>
        public void RemoveMissedMessage()
        {
           RemoveMissedEvent(MissedEvent.MissedMessage);
        }

        /// <summary>
        /// Убирает указанный пропущенный звонок из списка
        /// и запускает соответствующую анимацию в трее
        /// </summary>
        public void RemoveMissedCall()
        {
            RemoveMissedEvent(MissedEvent.MissedCall);
        }

        /// <summary>
        /// Выводит сообщение в трей
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        public void ShowTrayMessage(string title, string message)
        {
            _systrayIcon.BalloonTipTitle = title;
            _systrayIcon.BalloonTipText = message;
            _systrayIcon.BalloonTipIcon = ToolTipIcon.Info;
            _systrayIcon.ShowBalloonTip(StandartTrayMessageDuration);
        }

        /// <summary>
        /// Выводит сообщение в трей
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="duration"></param>
        public void ShowTrayMessage(string title, string message, int duration)
        {
            _systrayIcon.BalloonTipTitle = title;
            _systrayIcon.BalloonTipText = message;
            _systrayIcon.BalloonTipIcon = ToolTipIcon.Info;
            _systrayIcon.ShowBalloonTip(duration);
        }

        /// <summary>
        /// Выводит сообщение в трей
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="duration"></param>
        /// <param name="type"></param>
        public void ShowTrayMessage(string title, string message, int duration, ToolTipIcon type)
        {
            _systrayIcon.BalloonTipTitle = title;
            _systrayIcon.BalloonTipText = message;
            _systrayIcon.BalloonTipIcon = type;
            _systrayIcon.ShowBalloonTip(duration);
        }

        /// <summary>
        /// Выводит сообщение в трей
        /// </summary>
        /// <param name="title"></param>
        /// <param name="message"></param>
        /// <param name="type"></param>
        public void ShowTrayMessage(string title, string message, ToolTipIcon type)
        {
            _systrayIcon.BalloonTipTitle = title;
            _systrayIcon.BalloonTipText = message;
            _systrayIcon.BalloonTipIcon = type;
            _systrayIcon.ShowBalloonTip(StandartTrayMessageDuration);
        }

        /// <summary>
        /// Игнорирует всё, что с ним сделают и при активации
        /// Вызывает все пропущенные события
        /// </summary>
        public void ProcessMissedEvent()
        {
            //все срабатывания здесь должны работать автоматически
            //ибо мы ничего не знаем об окне, в которое полезут эти события
            while (_missedEvents.Count != 0)
            {
                //Получим первое пропущенное событие
                var missedEvent = _missedEvents.First();
                //Вызовем его хандлер
                missedEvent.Value();
                //Удалим первое пропущенное событие
                _missedEvents.Remove(missedEvent.Key);
            }

            //Обнулим анимацию
            ClearMissedStaff();
        }
        
        public void Dispose()
        {
            ClearMissedStaff();
            _systrayIcon.Visible = false;
            _systrayIcon.Dispose();
            _timer.Dispose();
            foreach (var icon in _messageAnimationIcons.Concat(_callAnimationIcons).Concat(_messageAndCallAnimationIcons))
                if (icon != null)
                    icon.Dispose();
        }

        private void SetMissedEvent(MissedEvent missedEvent, MissedEventHander handler)
        {
            if (_missedEvents.ContainsKey(missedEvent))
                return;

            _missedEvents[missedEvent] = handler;

            if (_missedEvents.Count >= RMaxMissedEvents)
                SetAnimationClip(MissedEvent.MissedMessageAndCall);
            else
                SetAnimationClip(missedEvent);

            _currentIconIndex = 0;
            _timer.Start();
        }

        private void RemoveMissedEvent(MissedEvent missedEvent)
        {
            if (_missedEvents.ContainsKey(missedEvent))
            {
                if (_missedEvents.Count == 1)
                {
                    ClearMissedStaff();
                    return;
                }
                _missedEvents.Remove(missedEvent);
                //смена анимации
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

        private void ClearMissedStaff()
        {
            _timer.Stop();
            _systrayIcon.Icon = _defaultIcon;
            _missedEvents.Clear();
        }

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

        private List<Icon> LoadIcoFromResource(string icoTypeName)
        {
            var result = new List<Icon>();

            string assemblyName = "GWTalk.Resources";
            Assembly asm = Assembly.Load(assemblyName);
            ResourceManager rm = new ResourceManager(assemblyName + ".Properties.Resources", asm);
            for (int i = 1; i <= RMaxIconsCount; i++)
            {
                var icon = (Icon) rm.GetObject(icoTypeName + Convert.ToString(i));
                result.Add(icon);
            }
           return result;
        }

        private void TimerTickHandler(object sender, EventArgs e)
        {
            try
            {
                if (_currentIconIndex < _currentAnimationIcons.Count)
                {
                    _systrayIcon.Icon = _currentAnimationIcons[_currentIconIndex];
                    _currentIconIndex++;
                    return;
                }
                _currentIconIndex = 0;
            }
            catch (Exception)
            {
                _timer.Stop();
                _systrayIcon.Icon = _defaultIcon;
            }
        }
    }
}
