/*
 * A named list of PaymentEntity objects that adds nothing to List<PaymentEntity>.
 */
using System.Collections.Generic;
namespace SmartPayment.Entities.Payment
{
    public class PaymentCollectionEntity : List<PaymentEntity>
    {
    }
}
