/*
 * Holds one payment record: its account, when the transaction happened, the amounts in and out, a
 * text detail, and when it was imported. Each property simply reads and writes its own backing
 * field, with no checks or derived values.
 */
using System;
using SmartPayment.Entities.Master;
namespace SmartPayment.Entities.Payment
{
    public class PaymentEntity
    {
        /// <summary>
        /// Starts as a new AccountEntity, so Account is not null unless a caller sets it to null.
        /// </summary>
        AccountEntity _Account = new AccountEntity();
        public AccountEntity Account
        {
            get { return _Account; }
            set { _Account = value; }
        }
        DateTime _TransactionDateTime;
        public DateTime TransactionDateTime
        {
            get { return _TransactionDateTime; }
            set { _TransactionDateTime = value; }
        }
        double _InCome;
        public double InCome
        {
            get { return _InCome; }
            set { _InCome = value; }
        }
        double _OutCome;
        public double OutCome
        {
            get { return _OutCome; }
            set { _OutCome = value; }
        }
        string _Detail;
        public string Detail
        {
            get { return _Detail; }
            set { _Detail = value; }
        }
        DateTime _ImportDate;
        public DateTime ImportDate
        {
            get { return _ImportDate; }
            set { _ImportDate = value; }
        }
        /// <summary>
        /// This is kept apart from _ImportDate, and nothing here keeps the two in step.
        /// </summary>
        DateTime _ImportTime;
        public DateTime ImportTime
        {
            get { return _ImportTime; }
            set { _ImportTime = value; }
        }
    }
}
