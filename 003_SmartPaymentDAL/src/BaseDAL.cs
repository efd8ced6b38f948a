using System;
using Microsoft.Data.Sqlite;

namespace SmartPayment.DAL
{
    /// <summary>
    /// Opens one SQLite connection when a data access object is created, creates the tables
    /// where they are missing, and closes the connection on Dispose. The connection string comes
    /// from the environment variable SMARTPAYMENT_DB, else "Data Source=SmartPayment.db".
    /// </summary>
    public abstract class BaseDAL : IDisposable
    {
        /// <summary>
        /// The schema: one table for accounts and one for payments.
        /// </summary>
        private const string Schema =
            "CREATE TABLE IF NOT EXISTS Account (AccountID INTEGER PRIMARY KEY, AccountName TEXT);" +
            "CREATE TABLE IF NOT EXISTS Payment (AccountID INTEGER, TransactionDateTime TEXT, " +
            "InCome REAL, OutCome REAL, Detail TEXT, ImportDate TEXT, ImportTime TEXT);";

        SqliteConnection _Connection;
        protected SqliteConnection Connection
        {
            get { return _Connection; }
        }

        protected BaseDAL()
        {
            _Connection = new SqliteConnection(
                Environment.GetEnvironmentVariable("SMARTPAYMENT_DB") ?? "Data Source=SmartPayment.db");
            _Connection.Open();
            using (SqliteCommand command = CreateCommand(Schema))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates a command on this connection; the values are bound, in order, to the
        /// parameters $0, $1 and so on, a null as DBNull.
        /// </summary>
        protected SqliteCommand CreateCommand(string sql, params object[] values)
        {
            SqliteCommand command = _Connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("$" + i, values[i] ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Dispose()
        {
            _Connection.Dispose();
        }
    }
}
