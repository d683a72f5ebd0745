namespace GUI.WPF.Controls.PopupPhoneBox
{
    public partial class PopupPhoneBox
    {
        public PopupPhoneBox()
        {
            _popupHandler = new PhonesPopupHandler();
            InitializeComponent();
            DataContext = _popupHandler;
            _popupHandler.PupupCollection.OnAdded += PupupCollection_OnAdded;
            _popupHandler.PupupCollection.OnRemoved += PupupCollection_OnRemoved;
            _popupHandler.PupupCollection.OnClear += PupupCollection_OnClear;
            _popupHandler.PupupCollection.EditPhoneBox += PupupCollection_EditPhoneBox;
        }
    }
}
