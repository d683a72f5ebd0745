/*
 * Contract for account edit dialogs: validate input, save it, report edits.
 */
using GarviDex.Objects;

namespace GarviDex.UI
{
    interface IAccauntEditDialog
    {
        bool IsDataValide();
        void Save();
        bool IsEdited { get; }
    }
}
