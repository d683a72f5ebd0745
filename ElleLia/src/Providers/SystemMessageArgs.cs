using System;

namespace ElleLia.Providers
{
    /// <summary>
    /// Event arguments for system message
    /// </summary>
    public class SystemMessageArgs
    {
        /// <summary>
        /// Gets or sets a value indicating whether save this message into history
        /// </summary>
        public bool SaveInHistory { get; set; }

        /// <summary>
        /// Gets or sets system message
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets message time
        /// </summary>
        public DateTime Time { get; set; }

        public SystemMessageArgs(string message, DateTime time)
        {
            Message = message;
            Time = time;
        }
    }
}
