/*
 * Registers the SQLite ADO.NET and EF6 provider factories with Entity Framework, plugs in provider
 * services, and ties a context class to this configuration through the attribute.
 */
using System;
using System.Data.Entity;
using System.Data.SQLite;
using System.Data.SQLite.Linq;
using System.Reflection;
using System.Data.Entity.Core.Common;

namespace DataStore
{
    public class SQLiteConfiguration : DbConfiguration
    {
        public SQLiteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);

            //WATCH OUT!!!
            var type= Type.GetType("System.Data.SQLite.EF6.SQLiteProviderServices, System.Data.SQLite.EF6");
            // The provider services object is read by reflection from a non-public static field
            // named Instance, so this depends on that assembly loading under the given name.
            FieldInfo info= type.GetField("Instance", BindingFlags.Static | BindingFlags.NonPublic);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)info.GetValue(null));
        }
    }
    
    [DbConfigurationType(typeof(SQLiteConfiguration))]
    public class MyContextContext : DbContext
    {
        public MyContextContext() : base()
        {
        }
    }
}
