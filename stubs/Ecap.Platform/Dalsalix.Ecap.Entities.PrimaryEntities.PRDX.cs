// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.PRDX: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.PRDX
{
    public class RegisterVoucher : EntityBase
    {
        public string MobileNumber { get; set; }

        public string VendorId { get; set; }

        public string VoucherId { get; set; }
    }
}
