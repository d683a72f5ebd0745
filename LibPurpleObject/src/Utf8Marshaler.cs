using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace LibPurpleObject
{
#if Iniside_Implementation
    [LicenseProvider(typeof(Licensing2.TrialLicenseProvider))]
    public class Utf8Marshaler : ICustomMarshaler
    {
        static Utf8Marshaler _instance;

        static Utf8Marshaler()
        {
            LicenseManager.Validate(typeof(Utf8Marshaler));
        }

        public void CleanUpManagedData(object managedObj)
        {
        }

        public void CleanUpNativeData(IntPtr pNativeData)
        {
            Marshal.FreeHGlobal(pNativeData);
        }

        public int GetNativeDataSize()
        {
            return -1;
        }

        public IntPtr MarshalManagedToNative(object managedObj)
        {
            var text = managedObj as string;
            if (text == null)
                return IntPtr.Zero;

            var bytes = Encoding.UTF8.GetBytes(text);
            var native = Marshal.AllocHGlobal(bytes.Length + 1);
            Marshal.Copy(bytes, 0, native, bytes.Length);
            Marshal.WriteByte(native, bytes.Length, 0);
            return native;
        }

        public unsafe object MarshalNativeToManaged(IntPtr pNativeData)
        {
            if (pNativeData == IntPtr.Zero)
                return string.Empty;

            var ptr = (sbyte*)pNativeData;
            while (*ptr != 0) ptr++;

            int length = (int)(ptr - (sbyte*)pNativeData);
            var buffer = new byte[length];
            Marshal.Copy(pNativeData, buffer, 0, length);
            var result =  Encoding.UTF8.GetString(buffer);
            return result;
        }

        public static ICustomMarshaler GetInstance(string cookie)
        {
            return _instance ?? (_instance = new Utf8Marshaler());
        }
    }
#endif
}
