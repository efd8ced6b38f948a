using System;
using Microsoft.Data.Sqlite;
using SmartPayment.Entities.Payment;

namespace SmartPayment.DAL.Payment
{
    /// <summary>
    /// Reads and writes the Payment table.
    /// </summary>
    public class PaymentDAL : BaseDAL
    {
        /// <summary>
        /// Gets all the account's payments in order of TransactionDateTime.
        /// </summary>
        public PaymentCollectionEntity GetPayment(int accountID)
        {
            return GetPaymentByDate(accountID, DateTime.MinValue, DateTime.MaxValue);
        }

        /// <summary>
        /// Gets the account's payments whose TransactionDateTime lies from fromDate to toDate,
        /// both included, in order of TransactionDateTime.
        /// </summary>
        public PaymentCollectionEntity GetPaymentByDate(int accountID, DateTime fromDate, DateTime toDate)
        {
            PaymentCollectionEntity payments = new PaymentCollectionEntity();
            using (SqliteCommand command = CreateCommand(
                "SELECT AccountID, TransactionDateTime, InCome, OutCome, Detail, ImportDate, ImportTime FROM Payment " +
                "WHERE AccountID = $0 AND TransactionDateTime BETWEEN $1 AND $2 ORDER BY TransactionDateTime",
                accountID, fromDate, toDate))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    PaymentEntity payment = new PaymentEntity();
                    payment.Account.AccountID = reader.GetInt32(0);
                    payment.TransactionDateTime = reader.GetDateTime(1);
                    payment.InCome = reader.GetDouble(2);
                    payment.OutCome = reader.GetDouble(3);
                    payment.Detail = reader.IsDBNull(4) ? null : reader.GetString(4);
                    payment.ImportDate = reader.GetDateTime(5);
                    payment.ImportTime = reader.GetDateTime(6);
                    payments.Add(payment);
                }
            }
            return payments;
        }

        /// <summary>
        /// Inserts every payment in one transaction. Returns whether every payment's row was
        /// inserted; when an insert throws, none of the batch is kept.
        /// </summary>
        public bool AddPayments(PaymentCollectionEntity paymentCollection)
        {
            int rows = 0;
            using (SqliteTransaction transaction = Connection.BeginTransaction())
            {
                foreach (PaymentEntity payment in paymentCollection)
                {
                    using (SqliteCommand command = CreateCommand(
                        "INSERT INTO Payment (AccountID, TransactionDateTime, InCome, OutCome, Detail, ImportDate, ImportTime) " +
                        "VALUES ($0, $1, $2, $3, $4, $5, $6)",
                        payment.Account.AccountID, payment.TransactionDateTime, payment.InCome, payment.OutCome,
                        payment.Detail, payment.ImportDate, payment.ImportTime))
                    {
                        command.Transaction = transaction;
                        rows += command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
            return rows == paymentCollection.Count;
        }
    }
}
