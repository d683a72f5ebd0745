namespace Tools.Base.GUI.Controls
{
    public delegate void CheckBoxClickedHandler(bool state);
}
