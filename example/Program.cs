/*
 * Makes sure account 1 exists with the name "Household" and prints that name. Then it stores three
 * payments for the account, each ten days after the last. It prints all of the account's payments,
 * then only those inside a date range. Everything goes through AccountBLL.Instance and
 * PaymentBLL.Instance.
 */
using System;
using SmartPayment.BLL.Master;
using SmartPayment.BLL.Payment;
using SmartPayment.Entities.Master;
using SmartPayment.Entities.Payment;

namespace SmartPayment.Example
{
    /// <summary>
    /// Stores an account and a batch of payments, then prints the account's payments.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            AccountEntity account = new AccountEntity();
            account.AccountID = 1;
            account.AccountName = "Household";
            // GetAccount takes the id as a string. The code updates the account when the id is
            // already stored, because AccountTests expects adding a taken id to throw.
            if (AccountBLL.Instance.GetAccount("1").Count > 0)
            {
                AccountBLL.Instance.UpdateAccount(account);
            }
            else
            {
                AccountBLL.Instance.AddAccount(account);
            }
            // Indexing [0] is safe here because the branch above has just added or updated the
            // account.
            Console.WriteLine("Account 1: " + AccountBLL.Instance.GetAccount("1")[0].AccountName);

            PaymentCollectionEntity payments = new PaymentCollectionEntity();
            foreach (string detail in new[] { "Rent", "Food", "Power" })
            {
                PaymentEntity payment = new PaymentEntity();
                payment.Account = account;
                // Count is read before the Add below, so it is 0, 1 and 2 in turn. Rent, Food and
                // Power fall 0, 10 and 20 days after the first of the month.
                payment.TransactionDateTime = new DateTime(2026, 1, 1).AddDays(10 * payments.Count);
                payment.OutCome = 100;
                payment.Detail = detail;
                // ImportDate and ImportTime get the same DateTime.Now value. InCome keeps its
                // default.
                payment.ImportDate = payment.ImportTime = DateTime.Now;
                payments.Add(payment);
            }
            PaymentBLL.Instance.AddPayments(payments);

            Print("All:", PaymentBLL.Instance.GetPayment(1));
            // The range starts on the 5th, so Rent, on the 1st, is left out. Food on the 11th and
            // Power on the 21st are printed.
            Print("2026-01-05 to 2026-01-31:", PaymentBLL.Instance.GetPaymentByDate(1, new DateTime(2026, 1, 5), new DateTime(2026, 1, 31)));
        }

        private static void Print(string title, PaymentCollectionEntity payments)
        {
            Console.WriteLine(title);
            foreach (PaymentEntity payment in payments)
            {
                // The format prints only the date part of TransactionDateTime.
                Console.WriteLine("  {0:yyyy-MM-dd} {1} {2}", payment.TransactionDateTime, payment.OutCome, payment.Detail);
            }
        }
    }
}
