using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LibPurpleObject
{
    /// <summary>
    /// Базовый класс обёрток над объектами libpurple: хранит указатель на нативный объект.
    /// </summary>
    public class PurpleObject
    {
        public PurpleObject()
        {
        }

        public PurpleObject(IntPtr obj)
        {
            CurrentObject = obj;
        }

        public IntPtr CurrentObject { get; set; }

        /// <summary>
        /// UTF-8 строка с завершающим нулём в HGlobal (освобождается Marshal.FreeHGlobal).
        /// </summary>
        public static IntPtr StringToPtr(string value)
        {
            if (value == null) { return IntPtr.Zero; }
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            IntPtr ptr = Marshal.AllocHGlobal(bytes.Length + 1);
            Marshal.Copy(bytes, 0, ptr, bytes.Length);
            Marshal.WriteByte(ptr, bytes.Length, 0);
            return ptr;
        }

        public static string PtrToString(IntPtr ptr)
        {
            if (ptr == IntPtr.Zero) { return string.Empty; }
            int length = 0;
            while (Marshal.ReadByte(ptr, length) != 0) { length++; }
            byte[] bytes = new byte[length];
            Marshal.Copy(ptr, bytes, 0, length);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
