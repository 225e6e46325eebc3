// Stand-in for the platform namespace Dalsalix.Ecap.Entities.Workflow: its entity classes,
// with only the properties the built validators read or write.
using System;
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.Workflow
{
    public class DisclosureWaiver : EntityBase
    {
        public string FirstContactFullname { get; set; }

        public string FirstContactUniqueNumber { get; set; }

        public string FirstPolicyholderFullname { get; set; }

        public string FirstPolicyholderUniqueNumber { get; set; }

        public string PolicyNumber { get; set; }

        public string SecondContactFullname { get; set; }

        public string SecondContactUniqueNumber { get; set; }

        public string SecondPolicyholderFullname { get; set; }

        public string SecondPolicyholderUniqueNumber { get; set; }
    }

    public class IntermediaryDeclaration : EntityBase
    {
        public string FirstIntermediaryCustodianBankCorporateName { get; set; }

        public string FirstIntermediaryCustodianBankEmail { get; set; }

        public string FirstIntermediaryCustodianBankFirstName { get; set; }

        public string FirstIntermediaryCustodianBankFollowingInfo { get; set; }

        public string FirstIntermediaryCustodianBankManagerNumber { get; set; }

        public string FirstIntermediaryCustodianBankOriginOfAcquaintance { get; set; }

        public string FirstIntermediaryCustodianBankPostCode { get; set; }

        public string FirstIntermediaryCustodianBankStreetNameAndNumber { get; set; }

        public string FirstIntermediaryCustodianBankSurName { get; set; }

        public string FirstIntermediaryCustodianBankTelephone { get; set; }

        public string IntermediaryCorporateName { get; set; }

        public string IntermediaryEmail { get; set; }

        public string IntermediaryFirstName { get; set; }

        public string IntermediaryFollowingInfo { get; set; }

        public string IntermediaryNumber { get; set; }

        public string IntermediaryOriginOfAcquaintance { get; set; }

        public string IntermediaryPostCode { get; set; }

        public string IntermediaryStreetNameAndNumber { get; set; }

        public string IntermediarySurName { get; set; }

        public string IntermediaryTelephone { get; set; }

        public string SecondIntermediaryCustodianBankCorporateName { get; set; }

        public string SecondIntermediaryCustodianBankEmail { get; set; }

        public string SecondIntermediaryCustodianBankFirstName { get; set; }

        public string SecondIntermediaryCustodianBankFollowingInfo { get; set; }

        public string SecondIntermediaryCustodianBankManagerNumber { get; set; }

        public string SecondIntermediaryCustodianBankOriginOfAcquaintance { get; set; }

        public string SecondIntermediaryCustodianBankPostCode { get; set; }

        public string SecondIntermediaryCustodianBankStreetNameAndNumber { get; set; }

        public string SecondIntermediaryCustodianBankSurName { get; set; }

        public string SecondIntermediaryCustodianBankTelephone { get; set; }
    }

    public class ProductOfNLIVehicle : EntityBase
    {
        public DateTime? ContractEndDate { get; set; }

        public DateTime? ContractStartDate { get; set; }

        public string Insurance { get; set; }

        public DateTime? NewContractEndDate { get; set; }

        public DateTime? NewContractStartDate { get; set; }

        public DateTime? OriginalContractEndDate { get; set; }

        public string PaymentFrequency { get; set; }

        public string PolicyNumber { get; set; }

        public string PolicyType { get; set; }

        public string Premium { get; set; }
    }
}
