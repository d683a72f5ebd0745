namespace GUI.Controls
{
    using System;

    public delegate void AttachedEventHandler(AttachedEventArgs args);

    public delegate void NeedToSaveSettingsChangesEventHandler(object sender, EventArgs args);

    public delegate void OnNumPadButtonClick(object sender, string tag);
}
