using System;
using System.Globalization;
using System.Text;
using System.Runtime.InteropServices;

namespace LibPurpleObject
{
    public class PurpleXfer : PurpleObject
    {

        #region PrivateField

        private readonly Utf8Marshaler _utfMarshaler;

        #endregion

        #region PublicProperty

        public PurpleXfer(IntPtr transferHandle)
            : base(transferHandle)
        {
            _utfMarshaler = new Utf8Marshaler(); 
        }
        public FileTransferUiOps.InitFileTransfer Init { get; set; }
        //#########################################################################################################
        public string Who
        {
            get
            {
                if (CurrentObject == IntPtr.Zero)
                    return string.Empty;
                IntPtr remoteUser = ImportFunctions.purple_xfer_get_remote_user(CurrentObject);
                string resutlString = _utfMarshaler.MarshalNativeToManaged(remoteUser) as string;
                return resutlString;
            }
        }
        //#########################################################################################################
        public string FileName
        {
            get
            {
                if (CurrentObject == IntPtr.Zero)
                    return string.Empty;
                IntPtr fileName = ImportFunctions.purple_xfer_get_filename(CurrentObject);
                string result = _utfMarshaler.MarshalNativeToManaged(fileName) as string;
                return result;
            }
            set
            {
                byte[] nameFile = Encoding.UTF8.GetBytes(value + "\0");
                ImportFunctions.purple_xfer_set_filename(CurrentObject, nameFile);
            }
        }
        //#########################################################################################################
        public string LocalFileName
        {
            get
            {
                if (CurrentObject == IntPtr.Zero)
                    return string.Empty;

                IntPtr localFileName = ImportFunctions.purple_xfer_get_local_filename(CurrentObject);
                string result= _utfMarshaler.MarshalNativeToManaged(localFileName) as string ;
                return result;
            }
        }
        //#########################################################################################################
        public uint FileSize
        {
            get
            {
                if(CurrentObject==IntPtr.Zero)
                    return 0;
                return SizeSend + SizeRemaining;
            }
        }
        //#########################################################################################################
        public uint SizeSend
        {
            get
            {
                if (CurrentObject == IntPtr.Zero)
                    return 0;
                uint result= ImportFunctions.purple_xfer_get_bytes_sent(CurrentObject);
                return result;
            }
        }
        //#########################################################################################################
        public uint SizeRemaining
        {
            get
            {
                if (CurrentObject == IntPtr.Zero)
                    return 0;
                uint result= ImportFunctions.purple_xfer_get_bytes_remaining(CurrentObject);
                return result;
            }
        }
        //#########################################################################################################
        public string TimeStart
        {
            get
            {
                if (CurrentObject == IntPtr.Zero)
                    return string.Empty;

                return ImportFunctions.purple_xfer_get_start_time(CurrentObject).ToString(CultureInfo.InvariantCulture);
            }
        }
        //#########################################################################################################
        public string TimeEnd
        {
            get
            {
                if (CurrentObject == IntPtr.Zero)
                    return string.Empty;

                return ImportFunctions.purple_xfer_get_end_time(CurrentObject).ToString();
            }
        }
        //#########################################################################################################
        public PurpleXferType Type
        {
            get
            {
                if (CurrentObject == IntPtr.Zero)
                    return PurpleXferType.PURPLE_XFER_UNKNOWN;
                PurpleXferType result= ImportFunctions.purple_xfer_get_type(CurrentObject);
                return result;
            }
        }
        //#########################################################################################################
        public PurpleXferStatusType Status
        {
            get
            {
                if (CurrentObject == IntPtr.Zero)
                    return PurpleXferStatusType.PURPLE_XFER_STATUS_UNKNOWN;
                PurpleXferStatusType result = ImportFunctions.purple_xfer_get_status(CurrentObject);
                return result;
            }
        }
        //#########################################################################################################
        public void SetMessage(string message,bool isError)
        {
            if (CurrentObject != IntPtr.Zero)
            {
                IntPtr mes = StringToPtr(message);
                ImportFunctions.purple_xfer_conversation_write(CurrentObject, mes, isError);
                Marshal.FreeHGlobal(mes);
            }
        }
        //#########################################################################################################
        public PurpleAccountImpl GetAccount
        {
            get
            {
                PurpleAccountImpl myAccount;
                if (CurrentObject != IntPtr.Zero)
                {
                    IntPtr account = ImportFunctions.purple_xfer_get_account(CurrentObject);
                    myAccount = new PurpleAccountImpl(account);
                }
                else
                    myAccount = new PurpleAccountImpl(IntPtr.Zero);

                return myAccount;
            }
        }
        //#########################################################################################################
        public override bool Equals(object obj)
        {
            bool isEquals = false;

            PurpleXfer p = obj as PurpleXfer;

            if(p!=null)
            isEquals=p.CurrentObject == CurrentObject;

            return isEquals;
        }
        //#########################################################################################################
        public override int GetHashCode()
        {
            return CurrentObject.GetHashCode();
        }
        #endregion
    }
}
