/*
 * A named list of AccountEntity objects that adds nothing to List<AccountEntity>.
 */
using System.Collections.Generic;
namespace SmartPayment.Entities.Master
{
    public class AccountCollectionEntity:List<AccountEntity> 
    {
    }

}
