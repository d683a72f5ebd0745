using System;
using System.Runtime.InteropServices;

namespace LibPurpleObject
{
    public partial class PurpleRequest : IDisposable
    {
        #region PrivateFields
        private struct RequestEvents
        {
            public RequestInput request_input;
            public RequestChoice request_choice;
            public RequestFields request_fields;
            public CloseRequest close_request;
            public RequestFile request_file;
            public RequestFolder request_folder;
            public RequestActionWithIcon request_action_with_icon;
        }

        private RequestEvents _requestEvents;
        private IntPtr _requestEventsPtr;
        //------------------------------------------------------
        private readonly Utf8Marshaler _utfMarshaler = new Utf8Marshaler();
        #endregion

        #region PublicHandlerEvents
        public event ShowRequestTransfer OnFileTransferRequest;
        public event ShowFieldsMessage OnChoiceResourceForTransfer;
        #endregion
        //##########################################################
        public void Init(
            bool input,
            bool choice,
            bool fields,
            bool close,
            bool file,
            bool folder,
            bool actionWithIcon)
        {
            _requestEvents = new RequestEvents
            {
                request_input = input ? new RequestInput(Input) : null,
                request_choice = choice ? new RequestChoice(Choice) : null,
                request_fields = fields ? (RequestFields)Fields : null,
                request_file = file ? new RequestFile(File) : null,
                request_folder = folder ? new RequestFolder(Folder) : null,
                close_request = close ? new CloseRequest(Close) : null,
                request_action_with_icon = actionWithIcon ? new RequestActionWithIcon(ActionWithIcon) : null
            };

            _requestEventsPtr = Marshal.AllocHGlobal(Marshal.SizeOf(_requestEvents));

            Marshal.StructureToPtr(_requestEvents, _requestEventsPtr, false);

            ImportFunctions.InitRequset(_requestEventsPtr);
        }
        //#########################################################
        public ShowMessage Message { get; set; }
        //#########################################################
        public ShowRequestTransfer ShowRequestFileTransfer { get; set; }
        //##########################################################
        private void Input()
        {
            
        }
        //##########################################################
        private void Choice()
        {
            
        }
        //##########################################################
        private void Fields(IntPtr who, IntPtr account, IntPtr lable, IntPtr field, IntPtr fields ,IntPtr okFunk, IntPtr cancelFunk, IntPtr userData)
        {
            ChoiceFields choiceFields =
                new ChoiceFields(account, who,field, okFunk, cancelFunk, userData) { Fields = fields };

            OnChoiceResourceTransferHandler(choiceFields);
        }
        //##########################################################
        private void File(IntPtr fileName, IntPtr who, IntPtr funkOk, IntPtr funkCancel, IntPtr data, bool saveDialog, IntPtr account)
        {
            string nameFile = _utfMarshaler.MarshalNativeToManaged(fileName) as string;
            string whoString = Marshal.PtrToStringAnsi(who);

            if (saveDialog)
            {
                RequestReceivingFile requestFileSaveDialog = new RequestReceivingFile(nameFile, whoString, funkOk, funkCancel, data,new PurpleAccountImpl(account));
                OnRequestTransferHandler(requestFileSaveDialog);
            }
        }
        //##########################################################
        private void OnRequestTransferHandler(RequestReceivingFile request)
        {
            if (OnFileTransferRequest != null)
            {
                OnFileTransferRequest(request);
            }
        }
        //##########################################################
        private void OnChoiceResourceTransferHandler(ChoiceFields choice)
        {
            if (OnChoiceResourceForTransfer != null)
            {
                OnChoiceResourceForTransfer(choice);
            }
        }
        //##########################################################
        private void Folder()
        {
            
        }
        //##########################################################
        private void Close()
        {
            
        }
        //##########################################################
        private ResponseType ActionWithIcon(IntPtr tittle, IntPtr primary, IntPtr who)
        {
            return ResponseType.Ok;
        }
        //##########################################################
        /// <summary>
        /// Realized IDispose
        /// </summary>
        public void Dispose()
        {
            if (_requestEventsPtr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(_requestEventsPtr);
                _requestEventsPtr = IntPtr.Zero;
                _requestEvents.close_request = null;
                _requestEvents.request_action_with_icon = null;
                _requestEvents.request_choice = null;
                _requestEvents.request_fields = null;
                _requestEvents.request_file = null;
                _requestEvents.request_folder = null;
                _requestEvents.request_input = null;
            }
        }
        //##########################################################
        ~PurpleRequest()
        {
            Dispose();
        }
    }
}
