namespace GUI.WPF.Presenters
{
    /// <summary>
    /// Window of the online address books; its presenter is GroupWiseBooksPresenter.
    /// </summary>
    public partial class GroupWiseBooks
    {
        public GroupWiseBooks()
        {
            InitializeComponent();
        }
    }
}
