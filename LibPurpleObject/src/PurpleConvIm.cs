using NLog;
using System;
using System.Text;

namespace LibPurpleObject
{
    public class PurpleConvIm : PurpleObject
    {
        public PurpleConvIm(IntPtr obj):base(obj)
        {

        }

        public void SendMessage(string message)
        {
            message = message + '\0';
            Byte[] mas = Encoding.UTF8.GetBytes(message);
            Send(mas);
        }

        private unsafe void Send(byte[] mesage)
        {
            unsafe
            {
                fixed (byte* ptr = mesage)
                {
                    IntPtr messagePtr = ImportFunctions.purple_markup_escape_text((char*)ptr, mesage.Length);
                    ImportFunctions.purple_conv_im_send_with_flags(CurrentObject, messagePtr, PurpleMessageFlags.PURPLE_MESSAGE_SEND | PurpleMessageFlags.PURPLE_MESSAGE_NO_LINKIFY);
                    ImportFunctions.g_free(messagePtr);

                }
            }
        }






    }
}
