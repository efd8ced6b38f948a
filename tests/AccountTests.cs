using Microsoft.Data.Sqlite;
using SmartPayment.BLL.Master;
using SmartPayment.Entities.Master;
using Xunit;

namespace SmartPayment.Tests
{
    /// <summary>
    /// The account jobs through AccountBLL.Instance; each test uses account ids of its own.
    /// </summary>
    public class AccountTests
    {
        private static AccountEntity Account(int accountID, string accountName)
        {
            AccountEntity account = new AccountEntity();
            account.AccountID = accountID;
            account.AccountName = accountName;
            return account;
        }

        [Fact]
        public void AddAccount_StoresTheCallersIdAndName()
        {
            Assert.True(AccountBLL.Instance.AddAccount(Account(11, "Cash")));

            AccountEntity stored = Assert.Single(AccountBLL.Instance.GetAccount("11"));
            Assert.Equal(11, stored.AccountID);
            Assert.Equal("Cash", stored.AccountName);
        }

        [Fact]
        public void GetAccount_GivesOnlyTheAccountWithThatId()
        {
            AccountBLL.Instance.AddAccount(Account(21, "Bank"));
            AccountBLL.Instance.AddAccount(Account(22, "Card"));

            Assert.Equal("Card", Assert.Single(AccountBLL.Instance.GetAccount("22")).AccountName);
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

            Assert.True(AccountBLL.Instance.DeleteAccount(Account(41, null)));
            Assert.Empty(AccountBLL.Instance.GetAccount("41"));
        }

        [Fact]
        public void UnknownOrNonNumericId_FindsNothing()
        {
            Assert.Empty(AccountBLL.Instance.GetAccount("999"));
            Assert.Empty(AccountBLL.Instance.GetAccount("abc"));
            Assert.False(AccountBLL.Instance.UpdateAccount(Account(999, "None")));
            Assert.False(AccountBLL.Instance.DeleteAccount(Account(999, null)));
        }

        [Fact]
        public void AddAccount_WithATakenId_Throws()
        {
            AccountBLL.Instance.AddAccount(Account(51, "First"));

            Assert.Throws<SqliteException>(() => AccountBLL.Instance.AddAccount(Account(51, "Second")));
            Assert.Equal("First", Assert.Single(AccountBLL.Instance.GetAccount("51")).AccountName);
        }
    }
}
