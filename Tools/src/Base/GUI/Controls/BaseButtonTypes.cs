using System.Drawing;

namespace Tools.Base.GUI.Controls
{
    public partial class BaseButton
    {
        protected enum BackgroundState
        {
            Normal,
            Active,
            Clicked
        }

        protected delegate void OperationDelegate(Graphics graphics, Rectangle bounds);
    }
}
