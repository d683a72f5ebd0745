/*
 * Bit flags choosing which attributes a search covers; members combine with bitwise OR, and the
 * default is display name plus phone numbers.
 */
namespace DataStore.SearchFilter
{
    /// <summary>
    /// Each non-zero member is a distinct power of two, so sets OR together without overlap.
    /// </summary>
    [System.Flags]
    public enum SearchAttributeFilter
    {
        BasicFirstName = 0x1,
        BasicLastName = 0x2,
        BasicDisplayName = 0x4,
        BasicPhoneNambers = 0x8,
        BasicEMail = 0x10,
        OccupationCompany = 0x20,
        OccupationDepartment = 0x40,
        OccupationOffice = 0x80,
        OccupationTitle = 0x100,
        OccupationProffesion = 0x200,
        PostalAddressHome = 0x400,
        PostalAddressBusiness = 0x800,
        PostalAddressOther = 0x1000,
        PostalCountry = 0x2000,
        BasicIm = 0x4000,
        OnlyContacts = 0x8000,
        OnlyBusinessContacts = 0x10000,
        /// <summary>
        /// HasFlag(None) is true for every value, so test for None by equality.
        /// </summary>
        None = 0x0,
        /// <summary>
        /// Evaluates to 0x4 | 0x8 = 0xC.
        /// </summary>
        SearchFilterDefault = BasicDisplayName | BasicPhoneNambers
    }
}
