namespace PelnoTro.UI.Control.TimeLine
{
    public enum ActionItemState
    {
        Active,
        UnActive,
        None
    }

    public interface IControlController
    {
        bool Enable { get; set; }
    }
}
