/*
 * Tests storing payment batches and reading them back through PaymentBLL.Instance. The reads are
 * checked for exact values, filtering by account, date order, an inclusive date range, and
 * rollback of a failed batch. Each test uses its own account ids so that rows in the shared
 * database do not mix.
 */
using System;
using SmartPayment.BLL.Payment;
using SmartPayment.Entities.Payment;
using Xunit;

namespace SmartPayment.Tests
{
    /// <summary>
    /// The payment jobs through PaymentBLL.Instance.
    /// </summary>
    public class PaymentTests
    {
        /// <summary>
        /// Builds a payment at 10:30 on the given day of a fixed month, with fixed amounts and
        /// import stamps. It sets Account.AccountID on the existing Account object, so the test
        /// relies on PaymentEntity creating one.
        /// </summary>
        private static PaymentEntity Payment(int accountID, int day, string detail)
        {
            PaymentEntity payment = new PaymentEntity();
            payment.Account.AccountID = accountID;
            payment.TransactionDateTime = new DateTime(2026, 3, day, 10, 30, 0);
            payment.InCome = 12.75;
            payment.OutCome = 2.5;
            payment.Detail = detail;
            payment.ImportDate = new DateTime(2026, 4, 1);
            payment.ImportTime = new DateTime(2026, 4, 1, 8, 15, 0);
            return payment;
        }

        private static bool AddBatch(params PaymentEntity[] payments)
        {
            PaymentCollectionEntity batch = new PaymentCollectionEntity();
            batch.AddRange(payments);
            // Returns the AddPayments result, which is true when every row was inserted.
            return PaymentBLL.Instance.AddPayments(batch);
        }

        [Fact]
        public void AddPayments_StoresEveryValue()
        {
            // The payment for account 102 checks that GetPayment(101) skips other accounts.
            Assert.True(AddBatch(Payment(101, 5, "Salary"), Payment(102, 6, "Other")));

            PaymentEntity stored = Assert.Single(PaymentBLL.Instance.GetPayment(101));
            Assert.Equal(101, stored.Account.AccountID);
            // Each value, including the time parts, should come back exactly as stored.
            Assert.Equal(new DateTime(2026, 3, 5, 10, 30, 0), stored.TransactionDateTime);
            Assert.Equal(12.75, stored.InCome);
            Assert.Equal(2.5, stored.OutCome);
            Assert.Equal("Salary", stored.Detail);
            Assert.Equal(new DateTime(2026, 4, 1), stored.ImportDate);
            Assert.Equal(new DateTime(2026, 4, 1, 8, 15, 0), stored.ImportTime);
        }

        [Fact]
        public void GetPayment_GivesTheAccountsPaymentsInDateOrder()
        {
            // The rows are inserted with days 20, 2 and 9 out of order. Ordering by
            // TransactionDateTime should give a, b, c, with account 202's row excluded.
            AddBatch(Payment(201, 20, "c"), Payment(202, 15, "x"), Payment(201, 2, "a"), Payment(201, 9, "b"));

            PaymentCollectionEntity payments = PaymentBLL.Instance.GetPayment(201);
            Assert.Equal(new[] { "a", "b", "c" }, payments.ConvertAll(p => p.Detail));
        }

        [Fact]
        public void GetPaymentByDate_IncludesBothBounds()
        {
            AddBatch(Payment(301, 1, "before"), Payment(301, 10, "from"), Payment(301, 15, "inside"),
                Payment(301, 20, "to"), Payment(301, 25, "after"), Payment(302, 15, "other"));

            // The bounds equal the exact times of "from" and "to", so keeping both shows that each
            // end is included.
            PaymentCollectionEntity payments = PaymentBLL.Instance.GetPaymentByDate(301,
                new DateTime(2026, 3, 10, 10, 30, 0), new DateTime(2026, 3, 20, 10, 30, 0));
            Assert.Equal(new[] { "from", "inside", "to" }, payments.ConvertAll(p => p.Detail));
        }

        [Fact]
        public void AddPayments_KeepsNoneOfABatchWhoseInsertFails()
        {
            PaymentEntity broken = Payment(401, 2, "broken");
            // With Account null, reading Account.AccountID throws after "first" has been inserted
            // in the same transaction.
            broken.Account = null;

            Assert.Throws<NullReferenceException>(() => AddBatch(Payment(401, 1, "first"), broken));
            // Commit is never reached, so the test expects "first" to be gone too.
            Assert.Empty(PaymentBLL.Instance.GetPayment(401));
        }
    }
}
