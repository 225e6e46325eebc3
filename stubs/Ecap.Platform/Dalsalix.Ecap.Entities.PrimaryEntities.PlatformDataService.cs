// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService
{
    public class EntitySecurityPermissionsArchive : EntityBase
    {
        public string EntityItemId { get; set; }

        public string EntityName { get; set; }
    }

    public class Person : EntityBase
    {
        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string AdvisorAssignStatus { get; set; }

        public string BirthPlace { get; set; }

        public string City { get; set; }

        public string ClientInfo { get; set; }

        public string ColorCode { get; set; }

        public string CompanyId { get; set; }

        public string CompanyNr { get; set; }

        public string ContactEmailsPlainText { get; set; }

        public string ContactPhoneNumbersPlainText { get; set; }

        public string Correspondence { get; set; }

        public string Currency { get; set; }

        public string CustomerId { get; set; }

        public string CustomerNr { get; set; }

        public string CustomerStatus { get; set; }

        public string Designation { get; set; }

        public string DisplayName { get; set; }

        public string Email { get; set; }

        public string FATCADescription { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string LivingSituation { get; set; }

        public string ManagerNr { get; set; }

        public string MiddleName { get; set; }

        public string NationalID { get; set; }

        public string PEPDetails { get; set; }

        public string PhoneNumber { get; set; }

        public string PostalCode { get; set; }

        public string ProposedUserId { get; set; }

        public string RecommendingPerson { get; set; }

        public string Roles { get; set; }

        public string Salutation { get; set; }

        public string Sex { get; set; }

        public string State { get; set; }

        public string Street { get; set; }

        public string TypeOfCustomer { get; set; }

        public string TypeOfUser { get; set; }
    }
}
