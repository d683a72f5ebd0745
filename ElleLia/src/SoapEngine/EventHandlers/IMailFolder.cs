/*
 * Tree node for mail folders: Parent points up, Childrens holds concrete MailFolder children, and
 * there are selection and expansion flags.
 */
using System.Collections.Generic;

namespace ElleLia.SoapEngine.EventHandlers
{
    public interface IMailFolder
    {
        List<MailFolder> Childrens { get; set; }
        string ID { get; }
        bool IsSelected { get; set; }
        bool IsExpanded { get; set; }
        string Name { get; }
        IMailFolder Parent { get; }
    }
}
