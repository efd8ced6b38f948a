/*
 * Plain data holder for one Account row, filled from and written back to the Account table by the
 * data layer.
 */
namespace SmartPayment.Entities.Master
{
    public class AccountEntity
    {
        /// <summary>
        /// The integer identifier that payments refer to.
        /// </summary>
        int _AccountID;
        public int AccountID
        {
            get { return _AccountID; }
            set { _AccountID = value; }
        }
        /// <summary>
        /// Null when the stored AccountName is NULL.
        /// </summary>
        string _AccountName;
        public string AccountName
        {
            get { return _AccountName; }
            set { _AccountName = value; }
        }
    }
}
