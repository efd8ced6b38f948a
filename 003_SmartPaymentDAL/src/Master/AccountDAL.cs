using Microsoft.Data.Sqlite;
using SmartPayment.Entities.Master;

namespace SmartPayment.DAL.Master
{
    /// <summary>
    /// Reads and writes the Account table.
    /// </summary>
    public class AccountDAL : BaseDAL
    {
        /// <summary>
        /// Gets the accounts whose AccountID equals the given id; an unknown or non-numeric id
        /// gives an empty collection.
        /// </summary>
        public AccountCollectionEntity GetAccount(string accountID)
        {
            AccountCollectionEntity accounts = new AccountCollectionEntity();
            int id;
            if (!int.TryParse(accountID, out id))
            {
                return accounts;
            }
            using (SqliteCommand command = CreateCommand("SELECT AccountID, AccountName FROM Account WHERE AccountID = $0", id))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    AccountEntity account = new AccountEntity();
                    account.AccountID = reader.GetInt32(0);
                    account.AccountName = reader.IsDBNull(1) ? null : reader.GetString(1);
                    accounts.Add(account);
                }
            }
            return accounts;
        }

        /// <summary>
        /// Inserts the account with its own AccountID; returns the number of rows affected.
        /// </summary>
        public int AddAccount(AccountEntity entity)
        {
            return Execute("INSERT INTO Account (AccountID, AccountName) VALUES ($0, $1)", entity.AccountID, entity.AccountName);
        }

        /// <summary>
        /// Sets the AccountName of the row with the entity's AccountID; returns the number of rows affected.
        /// </summary>
        public int UpdateAccount(AccountEntity entity)
        {
            return Execute("UPDATE Account SET AccountName = $1 WHERE AccountID = $0", entity.AccountID, entity.AccountName);
        }

        /// <summary>
        /// Removes the row with the entity's AccountID; returns the number of rows affected.
        /// </summary>
        public int DeleteAccount(AccountEntity entity)
        {
            return Execute("DELETE FROM Account WHERE AccountID = $0", entity.AccountID);
        }
    }
}
