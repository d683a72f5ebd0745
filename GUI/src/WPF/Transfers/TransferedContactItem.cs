namespace GUI.WPF.Transfers
{
    /// <summary>
    /// A number a call can be transferred to, with the name of its contact.
    /// </summary>
    public class TransferedContactItem
    {
        public TransferedContactItem(string displayName, string number)
        {
            DisplayName = displayName;
            Number = number;
        }

        public string DisplayName { get; private set; }

        public string Number { get; private set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(DisplayName) ? Number : string.Format("{0} ({1})", DisplayName, Number);
        }
    }
}
