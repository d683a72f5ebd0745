namespace GUI.Forms.SMSForm
{
    /// <summary>What sending an SMS came to: sent, or the error to show.</summary>
    public class SendSmsResult
    {
        public SendSmsResult(string error, bool result)
        {
            Error = error;
            Result = result;
        }

        public string Error { get; private set; }

        public bool Result { get; private set; }
    }
}
