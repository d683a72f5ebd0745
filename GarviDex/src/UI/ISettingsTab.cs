/*
 * Settings tab contract: Init passes in a TorbeLioManager, and the other members save the tab,
 * report invalid input and move focus to it.
 */
using GarviDex.Objects;
using System.Windows.Forms;

namespace GarviDex.UI
{
    interface ISettingsTab
    {
        void Init(TorbeLioManager profileManager);
        void Save();
        UCErrorControlMessage ReturnControlErrorInput();
        void SetFocusOnErrorInputControl(Control control);
        void LoadTextBounds();
    }
}
