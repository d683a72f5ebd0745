using System;

namespace LibPurpleObject
{
    /// <summary>
    /// Запрос полей libpurple (например, выбор ресурса получателя файла).
    /// </summary>
    public class ChoiceFields
    {
        private readonly IntPtr _account;
        private readonly IntPtr _who;
        private readonly IntPtr _field;
        private readonly IntPtr _okFunk;
        private readonly IntPtr _cancelFunk;
        private readonly IntPtr _userData;

        public ChoiceFields(IntPtr account, IntPtr who, IntPtr field, IntPtr okFunk, IntPtr cancelFunk, IntPtr userData)
        {
            _account = account;
            _who = who;
            _field = field;
            _okFunk = okFunk;
            _cancelFunk = cancelFunk;
            _userData = userData;
        }

        public IntPtr Fields { get; set; }
    }
}
