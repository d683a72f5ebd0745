/*
 * Adds, updates and removes a Contact through a given ObvoRiaEntities context, and reads or writes
 * its public properties by name using reflection. Add fills in a default for Save_History before
 * queuing the insert. Update copies this object's values onto the tracked instance with the same
 * key. Equals compares field by field, checking Avatar by content and Category by Id.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace DataStore
{
    [Serializable()]
    [DataContract(IsReference = true)]
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="Contact")]
    public partial class Contact : EntityObject
    {
        public void Add(ObvoRiaEntities dataContext)
        {
            // Save_History is nullable, and only an unset value becomes true, so an explicit false
            // is kept.
            if (!this.Save_History.HasValue)
            {
                this.Save_History = true;
            }
            dataContext.AddToContacts(this);
        }

        internal void Update(ObvoRiaEntities dataContext)
        {
            System.Data.Entity.Core.EntityKey key = dataContext.CreateEntityKey("Contacts", this);
            Object originalItem;
            // If the context finds no object for this key, nothing is applied and the method
            // returns without error.
            if (dataContext.TryGetObjectByKey(key, out originalItem))
            {
                dataContext.ApplyCurrentValues(key.EntitySetName, this);
            }
            
        }

        internal void Remove(ObvoRiaEntities dataContext)
        {
            dataContext.DeleteObject(this);
        }

        public void SetPropertyString(string propertyName, string propertyValue)
        {
            var type = typeof(Contact);
            // IgnoreCase lets "display_name" match Display_Name. An unknown name is ignored
            // without error, and a property that is not a string makes SetValue throw.
            var property = type.GetProperty(propertyName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.IgnoreCase);
            if (property != null)
            {
                property.SetValue(this, propertyValue, null);
            }
        }

        public string GetPropertyValue(string propertyName)
        {
            string s = String.Empty;
            var type = typeof(Contact);
            var property = type.GetProperty(propertyName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.IgnoreCase);
            // An unknown property name, like a null value, yields an empty string.
            if (property != null)
            {
                s = Convert.ToString(property.GetValue(this, null));
            }
            return s;
        }

        /// <summary>
        /// Returns true if other properties are equal. Use this method instead of direct compare.
        /// </summary>
        /// <param name="contact">Contact to compare this object to</param>
        /// <returns></returns>
        public bool Equals(Contact contact)
        {
            byte[] avatar = this.Avatar;
            byte[] otherAvatar = contact.Avatar;
            // Avatar arrays match when both are null or their bytes are equal in sequence.
            // Category matches when both are null or both have the same Id, whatever their other
            // fields are.
            if ((avatar == null ? otherAvatar == null : otherAvatar != null && avatar.SequenceEqual(otherAvatar)) &&
                this.Birthday == contact.Birthday &&
                this.Business_Address == contact.Business_Address &&
                (this.Category == null ? contact.Category == null : contact.Category != null && this.Category.Id == contact.Category.Id) &&
                this.Company == contact.Company &&
                this.ContactMarker == contact.ContactMarker &&
                this.Country == contact.Country &&
                this.Display_Name == contact.Display_Name &&
                this.Id == contact.Id &&
                this.idgroupwise == contact.idgroupwise &&
                this.isonline == contact.isonline &&
                this.Last_Name == contact.Last_Name &&
                this.First_Name == contact.First_Name &&
                this.Profession == contact.Profession
               ) return true;
            return false;
        }
    }
}
