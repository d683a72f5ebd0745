using System.Drawing;

namespace Tools.Base
{
    public static class GUIConstants
    {
        #region Colors

        public static readonly Color colorFail = Color.FromArgb(243,95,51);
        public static readonly Color colorOK = Color.FromArgb(94, 215, 94);

        public static readonly Color colorLine = Color.FromArgb(100, 100, 100);
        public static readonly Color colorTitle = SystemColors.ControlLight;
        public static readonly Color colorTInformation = SystemColors.ControlLightLight;

        #endregion

        #region Settings

        public const int communicationCheckLineThickness = 1;

        #endregion

    }
}
