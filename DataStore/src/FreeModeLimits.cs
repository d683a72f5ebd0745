/*
 * Maps the FreeModeLimits entity of the ObvoRiaModel: one lower-case key column id and four
 * optional 64-bit limits for gateway import, phone, SMS and IM. The key setter reports changes
 * only when the value differs. The limit setters report on every assignment, and null is a valid
 * stored value for each of them. The factory needs only the key, so a new object starts with all
 * four limits unset.
 */
namespace DataStore
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="ObvoRiaModel", Name="FreeModeLimits")]
    public partial class FreeModeLimits: EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new FreeModeLimits object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static FreeModeLimits CreateFreeModeLimits(global::System.Int64 id)
        {
            // Only the key is set. The four limits stay null until assigned. For example,
            // CreateFreeModeLimits(0) returns an object with id 0 and no change report, because
            // _id already starts at 0 and the guard in the setter skips it.
            FreeModeLimits freeModeLimits = new FreeModeLimits();
            freeModeLimits.id = id;
            return freeModeLimits;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int64 _id;
        partial void OnidChanging(global::System.Int64 value);
        partial void OnidChanged();
    
        /// <summary>
        /// This and the three limits below are nullable and outside the key, so any of them may
        /// hold null and may change on a tracked entity without touching its identity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> ImportGwABLimit
        {
            get
            {
                return _ImportGwABLimit;
            }
            set
            {
                // No equality guard is used here. Assigning the same limit, or null twice, still
                // runs both hooks and reports a change, unlike the id setter.
                OnImportGwABLimitChanging(value);
                ReportPropertyChanging("ImportGwABLimit");
                // The Nullable overload accepts null, matching IsNullable=true on the attribute,
                // so clearing a limit never throws.
                _ImportGwABLimit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ImportGwABLimit");
                OnImportGwABLimitChanged();
            }
        }
        private Nullable<global::System.Int64> _ImportGwABLimit;
        partial void OnImportGwABLimitChanging(Nullable<global::System.Int64> value);
        partial void OnImportGwABLimitChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> GwPhoneLimit
        {
            get
            {
                return _GwPhoneLimit;
            }
            set
            {
                OnGwPhoneLimitChanging(value);
                ReportPropertyChanging("GwPhoneLimit");
                // This follows the same unguarded pattern as ImportGwABLimit: the Changing hook,
                // the report, the write, the report, then the Changed hook.
                _GwPhoneLimit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GwPhoneLimit");
                OnGwPhoneLimitChanged();
            }
        }
        private Nullable<global::System.Int64> _GwPhoneLimit;
        partial void OnGwPhoneLimitChanging(Nullable<global::System.Int64> value);
        partial void OnGwPhoneLimitChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> GwSmsLimit
        {
            get
            {
                return _GwSmsLimit;
            }
            set
            {
                OnGwSmsLimitChanging(value);
                ReportPropertyChanging("GwSmsLimit");
                _GwSmsLimit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GwSmsLimit");
                OnGwSmsLimitChanged();
            }
        }
        private Nullable<global::System.Int64> _GwSmsLimit;
        partial void OnGwSmsLimitChanging(Nullable<global::System.Int64> value);
        partial void OnGwSmsLimitChanged();
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> GwImLimit
        {
            get
            {
                return _GwImLimit;
            }
            set
            {
                OnGwImLimitChanging(value);
                ReportPropertyChanging("GwImLimit");
                _GwImLimit = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GwImLimit");
                OnGwImLimitChanged();
            }
        }
        private Nullable<global::System.Int64> _GwImLimit;
        partial void OnGwImLimitChanging(Nullable<global::System.Int64> value);
        partial void OnGwImLimitChanged();

        #endregion

    
    }
}
