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
            Execute(Schema);
        }

        /// <summary>
        /// Creates a command whose values are bound, in order, to $0, $1 and so on.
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
        /// Runs the command; returns the number of rows affected.
        /// </summary>
        protected int Execute(string sql, params object[] values)
        {
            using (SqliteCommand command = CreateCommand(sql, values))
            {
                return command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            _Connection.Dispose();
        }
    }
}
