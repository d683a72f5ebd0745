/*
 * Event data carrying a folder list; it keeps the very list passed in, so later changes to that
 * list show through.
 */
using System;
using System.Collections.Generic;

namespace ElleLia.SoapEngine.EventHandlers
{
    public class MailFolderArgs : EventArgs
    {
        public List<MailFolder> MailFolder { get; private set; }

        public MailFolderArgs(List<MailFolder> folders)
        {
            this.MailFolder = folders;
        }
    }
}
