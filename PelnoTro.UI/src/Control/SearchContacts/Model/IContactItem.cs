namespace PelnoTro.UI.Control.SearchContacts.Model
{
    public interface IContactItem
    {
        byte[] Avatar { get; }

        string DisplayName { get; }

        string Location { get; }
    }
}
