/*
 * Builds the Entity Framework connection string that points the model metadata and the SQLite
 * provider at the application's database file path.
 */
namespace DataStore
{
    public static class Constants
    {
        public static string DefaultConnectionString
        {
            get
            {
                return string.Format("metadata=res://*/DataModel.csdl|res://*/DataModel.ssdl|res://*/DataModel.msl;provider=System.Data.SQLite;provider connection string=\"data source={0};enlist=false\"", ElleLia.Common.ApplicationFolders.DBPath);
            }
        }
    }
}
