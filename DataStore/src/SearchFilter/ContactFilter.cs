/*
 * Finds the Ids of contacts whose display name, or any field chosen by SearchAttributeFilter
 * flags, contains a search text. GetFilteredContacts stores the text and flags in thread-static
 * fields, and PrepareQuery builds an Entity SQL statement from the helper methods. ExecuteQuery
 * then binds the text as a LIKE pattern and runs the statement in a short-lived context, and the
 * Id column is returned as a set. The helpers read the fields rather than arguments, so they
 * depend on GetFilteredContacts having set them on the same thread first.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Text;
using DataStore;

namespace DataStore.SearchFilter
{
    public static class ContactFilter
    {
        /// <summary>
        /// ThreadStatic gives each thread its own copy, so searches running on different threads do
        /// not overwrite each other's text or flags.
        /// </summary>
        [System.ThreadStatic]
        private static string _filter;
        [System.ThreadStatic]
        private static SearchAttributeFilter _attribute;

        public static HashSet<long> GetFilteredContacts(string filter, SearchAttributeFilter attribute)
        {
            // Both fields must be set before the query and its parameters are built, since every
            // helper below reads them instead of taking arguments.
            _filter = filter;
            _attribute = attribute;

            var query = PrepareQuery();

            var result = ExecuteQuery(query);

            return ConvertResultToHash(result);
        }

        private static string PrepareQuery()
        {
            var sql = new StringBuilder();

            // Entity SQL against the entity container; Display_Name is always tested, so each
            // optional clause can start with OR.
            sql.Append("SELECT Contact.Id FROM ObvoRiaEntities.Contacts AS Contact ");
            sql.Append("WHERE ");
            sql.Append(GetDisplayNameSql());
            sql.Append(GetFirstNameSql());
            sql.Append(GetLastNameSql());
            sql.Append(GetCompanySql());
            sql.Append(GetDepartmentSql());
            sql.Append(GetOfficeSql());
            sql.Append(GetTitleSql());
            sql.Append(GetProfessionSql());
            sql.Append(GetAddressBusinesSql());
            sql.Append(GetAddressHomeSql());
            sql.Append(GetAddressOtherSql());
            sql.Append(GetCountrySql());
            sql.Append(GetEmailSql());
            sql.Append(GetPhoneSql());
            sql.Append(GetMessengersSql());
            return sql.ToString();
        }

        private static List<DbDataRecord> ExecuteQuery(string query)
        {
            var parameters = CreateQueryParameters();

            return RequestData(query, parameters);
        }

        private static HashSet<long> ConvertResultToHash(List<DbDataRecord> resultOfQuery)
        {
            // Column 0 holds the selected Contact.Id, unboxed as long.
            return new HashSet<long>(resultOfQuery.ConvertAll(i => (long)i[0]));
        }

        private static ObjectParameter[] CreateQueryParameters()
        {
            return new ObjectParameter[]
                               {
                                            new ObjectParameter("filter", "%" + _filter + "%"),
                                            new ObjectParameter("emailId", (int)ElleLia.Enums.BuddyType.Email),
                               };
        }

        private static List<DbDataRecord> RequestData(string query, ObjectParameter[] parameters)
        {
            using (var dataStore = new ObvoRiaEntities(Constants.DefaultConnectionString))
            {
                // ToList runs the query and copies the rows before the context is disposed;
                // NoTracking skips change tracking since the rows are only read.
                return dataStore.CreateQuery<DbDataRecord>(query, parameters).Execute(MergeOption.NoTracking).ToList();
            }
        }

        #region Generate dynamic query

        private static string GetDisplayNameSql()
        {
            return "Contact.Display_Name LIKE @filter";
        }

        private static string GetFirstNameSql()
        {
            // Each optional clause is appended only when its flag bit is set in _attribute; with
            // no flags set, the query tests Display_Name alone.
            return ((_attribute & SearchAttributeFilter.BasicFirstName) == 0) ? string.Empty : " OR Contact.First_Name LIKE @filter";
        }

        private static string GetLastNameSql()
        {
            return ((_attribute & SearchAttributeFilter.BasicLastName) == 0) ? string.Empty : " OR Contact.Last_Name LIKE @filter";
        }

        private static string GetCompanySql()
        {
            return ((_attribute & SearchAttributeFilter.OccupationCompany) == 0) ? string.Empty : " OR Contact.Company LIKE @filter";
        }

        private static string GetDepartmentSql()
        {
            return ((_attribute & SearchAttributeFilter.OccupationDepartment) == 0) ? string.Empty : " OR Contact.Department LIKE @filter";
        }

        private static string GetOfficeSql()
        {
            return ((_attribute & SearchAttributeFilter.OccupationOffice) == 0) ? string.Empty : " OR Contact.Office LIKE @filter";
        }

        private static string GetTitleSql()
        {
            return ((_attribute & SearchAttributeFilter.OccupationTitle) == 0) ? string.Empty : " OR Contact.Title LIKE @filter";
        }

        private static string GetProfessionSql()
        {
            return ((_attribute & SearchAttributeFilter.OccupationProffesion) == 0) ? string.Empty : " OR Contact.Profession LIKE @filter";
        }

        private static string GetAddressHomeSql()
        {
            return ((_attribute & SearchAttributeFilter.PostalAddressHome) == 0) ? string.Empty : " OR Contact.Home_Address LIKE @filter";
        }

        private static string GetAddressBusinesSql()
        {
            return ((_attribute & SearchAttributeFilter.PostalAddressBusiness) == 0) ? string.Empty : " OR Contact.Business_Address LIKE @filter";
        }

        private static string GetAddressOtherSql()
        {
            return ((_attribute & SearchAttributeFilter.PostalAddressOther) == 0) ? string.Empty : " OR Contact.Other_Address LIKE @filter";
        }

        private static string GetCountrySql()
        {
            return ((_attribute & SearchAttributeFilter.PostalCountry) == 0) ? string.Empty : " OR Contact.Country LIKE @filter";
        }

        private static string GetEmailSql()
        {
            // Matches when the contact has at least one buddy of type id 20 whose value fits the
            // pattern.
            return ((_attribute & SearchAttributeFilter.BasicEMail) == 0) ? string.Empty : @" OR
                    COUNT(SELECT VALUE Buddy.Id FROM Contact.Buddies AS Buddy
                        WHERE Buddy.Contact = Contact AND (Buddy.buddy1 LIKE @filter AND Buddy.Buddy_Types.Id = 20)
                    ) > 0";

        }

        private static string GetMessengersSql()
        {
            // Same subquery for messenger buddies, accepting any of the listed type ids.
            return ((_attribute & SearchAttributeFilter.BasicIm) == 0) ? string.Empty : @" OR
                    COUNT(SELECT VALUE Buddy.Id FROM Contact.Buddies AS Buddy
                        WHERE Buddy.Contact = Contact AND (Buddy.buddy1 LIKE @filter AND Buddy.Buddy_Types.Id IN {2, 3, 7, 21, 22})
                    ) > 0";

        }

        private static string GetPhoneSql()
        {
            // Same subquery for phone buddies; unlike the phone resolver, the stored value is
            // matched as stored, without stripping spaces or symbols.
            return ((_attribute & SearchAttributeFilter.BasicPhoneNambers) == 0) ? string.Empty : @" OR COUNT (
                    SELECT VALUE Buddy.Id FROM Contact.Buddies AS Buddy
                        WHERE Buddy.Contact = Contact AND (Buddy.buddy1 LIKE @filter AND Buddy.Buddy_Types.Id in {1,10,11,12,13})
                  ) > 0";
        }

        #endregion


    }
}
