/*
 * Business-layer access to accounts, where each public method forwards to a fresh AccountDAL and
 * returns its result. Add, update and delete turn the DAL's numeric result into a boolean that is
 * true only when it is above zero. Exceptions pass through unchanged. Callers reach the shared
 * instance through Instance. No other state is kept between calls.
 */
using System;
using SmartPayment.Entities.Master;
using SmartPayment.DAL.Master;

namespace SmartPayment.BLL.Master
{
    public class AccountBLL
    {
        /// <summary>
        /// Singleton instance of AccountBLL class
        /// </summary>   
        private static AccountBLL _Instance = new AccountBLL();

        /// <summary>
        /// Instance of AccountBLL class
        /// </summary>
        public static AccountBLL Instance
        {
            get
            {
                // The static initializer already sets the field, so this branch runs only if the
                // field were null at that point.
                if (_Instance == null)
                {
                    _Instance = new AccountBLL();
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Gets the account.
        /// </summary>
        /// <param name="accountID">The account ID.</param>
        /// <returns>
        /// AccountCollectionEntity object.
        /// </returns>
        public AccountCollectionEntity GetAccount(string accountID)
        {
            try
            {
                // A new AccountDAL is made for each call and disposed when the using block ends,
                // including when the return or an exception leaves it.
                using (AccountDAL dal = new AccountDAL())
                {
                    return dal.GetAccount(accountID);
                }
            }
            catch (Exception ex)
            {                
                // A bare throw rethrows the original exception with its stack trace kept; nothing
                // is logged or wrapped.
                throw;
            }
        }
        /// <summary>
        /// Adds the account.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>
        /// True if the account was inserted.
        /// </returns>
        public bool AddAccount(AccountEntity entity)
        {
            try
            {
                using (AccountDAL dal = new AccountDAL())
                {
                    // The DAL result is read as a count: 1 gives true, 0 gives false.
                    return dal.AddAccount(entity) > 0;
                   
                }
            }
            catch (Exception ex)
            {                
                throw;
            }
        }

        /// <summary>
        /// Updates the account.
        /// </summary>
        /// <param name="entity">The entity.</param>
        public bool UpdateAccount(AccountEntity entity)
        {
            try
            {
                using (AccountDAL dal = new AccountDAL())
                {
                    return dal.UpdateAccount(entity) > 0;
                   
                }
            }
            catch (Exception ex)
            {                
                throw;
            }
        }


        /// <summary>
        /// False here means the DAL returned zero or less for the delete.
        /// </summary>
        public bool DeleteAccount(AccountEntity entity)
        {
            try
            {
                using (AccountDAL dal = new AccountDAL())
                {
                    return dal.DeleteAccount(entity) > 0;

                }
            }
            catch (Exception ex)
            {                
                throw;
            }

        }


    }
}
