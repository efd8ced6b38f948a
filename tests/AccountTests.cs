/*
 * Tests adding, reading, updating and deleting accounts through AccountBLL.Instance against the
 * shared test database. TestDatabase deletes that database once per run. Each test uses its own
 * AccountIDs, so rows left by one test do not affect another.
 */
using Microsoft.Data.Sqlite;
using SmartPayment.BLL.Master;
using SmartPayment.Entities.Master;
using Xunit;

namespace SmartPayment.Tests
{
    /// <summary>
    /// The account jobs through AccountBLL.Instance.
    /// </summary>
    public class AccountTests
    {
        /// <summary>
        /// Builds an entity with only the two fields the account calls use.
        /// </summary>
        private static AccountEntity Account(int accountID, string accountName)
        {
            AccountEntity account = new AccountEntity();
            account.AccountID = accountID;
            account.AccountName = accountName;
            return account;
        }

        [Fact]
        public void AddAccount_ThenGetAccount_GivesOnlyThatAccount()
        {
            Assert.True(AccountBLL.Instance.AddAccount(Account(11, "Cash")));
            // Account 12 shows that GetAccount filters by id. Assert.Single would fail if 12 were
            // returned as well.
            AccountBLL.Instance.AddAccount(Account(12, "Bank"));

            AccountEntity stored = Assert.Single(AccountBLL.Instance.GetAccount("11"));
            Assert.Equal(11, stored.AccountID);
            Assert.Equal("Cash", stored.AccountName);
        }

        [Fact]
        public void UpdateAccount_SetsTheName()
        {
            AccountBLL.Instance.AddAccount(Account(31, "Old"));

            Assert.True(AccountBLL.Instance.UpdateAccount(Account(31, "New")));
            Assert.Equal("New", Assert.Single(AccountBLL.Instance.GetAccount("31")).AccountName);
        }

        [Fact]
        public void DeleteAccount_RemovesTheAccount()
        {
            AccountBLL.Instance.AddAccount(Account(41, "Gone"));

            // Delete matches on AccountID alone, so the name can be null.
            Assert.True(AccountBLL.Instance.DeleteAccount(Account(41, null)));
            Assert.Empty(AccountBLL.Instance.GetAccount("41"));
        }

        [Fact]
        public void UnknownOrNonNumericId_FindsNothing()
        {
            Assert.Empty(AccountBLL.Instance.GetAccount("999"));
            // "abc" does not parse as a number, so the lookup returns empty without querying.
            Assert.Empty(AccountBLL.Instance.GetAccount("abc"));
            // The test expects false when no row has the id.
            Assert.False(AccountBLL.Instance.UpdateAccount(Account(999, "None")));
            Assert.False(AccountBLL.Instance.DeleteAccount(Account(999, null)));
        }

        [Fact]
        public void AddAccount_WithATakenId_Throws()
        {
            AccountBLL.Instance.AddAccount(Account(51, "First"));

            // AccountID is the primary key of the Account table, so a second insert with 51 fails.
            Assert.Throws<SqliteException>(() => AccountBLL.Instance.AddAccount(Account(51, "Second")));
            // The failed insert leaves the first row unchanged.
            Assert.Equal("First", Assert.Single(AccountBLL.Instance.GetAccount("51")).AccountName);
        }
    }
}
