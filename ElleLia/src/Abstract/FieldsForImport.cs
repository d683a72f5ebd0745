namespace ElleLia.Abstract
{
    /// <summary>
    /// Keys of the contact fields in <see cref="ExternalContact.ContactInfo"/>.
    /// </summary>
    public static class FieldsForImport
    {
        public const string RFieldProviderId = "ProviderId";
        public const string RFieldDisplayName = "DisplayName";
        public const string RFieldFirstName = "FirstName";
        public const string RFieldLastName = "LastName";
        public const string RFieldTitle = "Title";
        public const string RFieldDepartment = "Department";
        public const string RFieldCompany = "Company";
        public const string RFieldBusinessAddress = "BusinessAddress";
        public const string RFieldOtherAddress = "OtherAddress";
        public const string RFieldCountry = "Country";
        public const string RFieldBirthDay = "BirthDay";
        public const string RFieldDefaultPhone = "DefaultPhone";
    }
}
