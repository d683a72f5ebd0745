/*
 * An item on a social timeline, with numeric and string ids, local and UTC dates, raw text and
 * content. UpdateText and UpdateDate share their names with the IGuiPostRepresenter methods, and
 * the item holds a settable instance of that interface.
 */
using System;

namespace ElleLia.SocialMedia
{
    public interface ITimeLineContent
    {
        long Id { get; }
        string IdStr { get; }
        DateTime Date { get; set; }
        DateTime DateUtc { get; set; }
        object Content { get; }
        string RawText { get; }
        bool AlwaysVisible { get; }
        string DisplayName { get; }
        IGuiPostRepresenter GuiRepresenter { get; set; }

        void UpdateText();
        void UpdateDate();
    }
}
