/*
 * Runs a single parameterized SQLite command that returns no rows, opening a fresh connection from
 * the stored connection string on every call.
 */
using System;
using System.Data.SQLite;
using NLog;

namespace DataStore.Operations
{
    internal class DBHalper
    {
        #region Fields

        private static readonly Logger RLogger = LogManager.GetCurrentClassLogger();

        private string _connectingString;

        #endregion Fields

        #region Constructors

        public DBHalper(string conectingString)
        {
            this._connectingString = conectingString;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns the affected-row count from ExecuteNonQuery, or -1 when opening, preparing or
        /// executing fails. The exception is logged at Error level and not rethrown.
        /// </summary>
        public int ExecuteQuare(string quare, params SQLiteParameter[] parametrs)
        {
            int result = -1;
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(_connectingString))
                {
                    connection.Open();
                    SQLiteCommand querry = new SQLiteCommand(quare, connection);
                    // A null array passed explicitly means the command runs with no parameters.
                    if (parametrs != null)
                        querry.Parameters.AddRange(parametrs);
                    result = querry.ExecuteNonQuery();
                    querry.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                RLogger.Log(LogLevel.Error, ex);
            }
            return result;
        }

        #endregion Methods
    }
}
