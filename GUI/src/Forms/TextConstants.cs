namespace GUI.Forms
{
    public static class TextConstants
    {
        /// <summary>
        /// Description shown beside a number the call can go to; {0} is the number's label.
        /// </summary>
        public const string PbxNumber = "({0})";
    }
}
