using System;
using SmartPayment.Entities.Payment;       
using SmartPayment.DAL.Payment;

namespace SmartPayment.BLL.Payment
{
    /// <summary>
    /// Facade over PaymentDAL. Each method creates its own data access object and disposes it
    /// before returning, so no connection is held between calls.
    /// </summary>
    public class PaymentBLL
    {
        /// <summary>
        /// Singleton instance of PaymentBLL class
        /// </summary>   
        private static PaymentBLL _Instance = new PaymentBLL();

        /// <summary>
        /// Instance of PaymentBLL class
        /// </summary>
        public static PaymentBLL Instance
        {
            get
            {
                // The field is set when the type is initialised, so this branch only runs if the
                // field has been cleared since.
                if (_Instance == null)
                {
                    _Instance = new PaymentBLL();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Gets the payment for a account.
        /// </summary>
        /// <param name="accountID">The account identifier.</param>
        /// <returns>
        /// PaymentCollectionEntity object.
        /// </returns>
        public PaymentCollectionEntity GetPayment(int accountID)
        {
            try
            {
                // The using block disposes the data access object even when the call throws.
                using (PaymentDAL dal = new PaymentDAL())
                {
                    return dal.GetPayment(accountID);
                }
            }
            catch (Exception ex)
            {                
                // A bare throw keeps the original exception and stack trace for the caller.
                throw;
            }
        }

        /// <summary>
        /// Gets the payment by date.
        /// </summary>
        /// <param name="accountID">The account identifier.</param>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <returns>
        /// PaymentCollectionEntity object.
        /// </returns>
        public PaymentCollectionEntity GetPaymentByDate(int accountID, DateTime fromDate, DateTime toDate)
        {
            try
            {
                using (PaymentDAL dal = new PaymentDAL())
                {
                    // Both dates are passed through as given. Whether the range bounds are
                    // inclusive is decided by the data layer.
                    return dal.GetPaymentByDate(accountID, fromDate, toDate);
                }
            }
            catch (Exception ex)
            {                
                throw;
            }
        }

        /// <summary>
        /// Adds the payments.
        /// </summary>
        /// <param name="paymentCollection">The payment collection.</param>
        public Boolean AddPayments(PaymentCollectionEntity paymentCollection)
        {
            try
            {
                using (PaymentDAL dal = new PaymentDAL())
                {
                    // The data layer's own success flag is returned unchanged.
                    return dal.AddPayments(paymentCollection);
                }
            }
            catch (Exception ex)
            {                
                throw;
            }
        }
    }
}
