// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.Workflow: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.Workflow
{
    public class ProductOfNLIVehicle : EntityBase
    {
        public string Citizenship { get; set; }

        public DateTime DateOfBirth { get; set; }

        public string FATCAUSCoverType { get; set; }

        public string FirstName { get; set; }

        public string FirstTimePassword { get; set; }

        public string LastName { get; set; }

        public string PEPRelation { get; set; }

        public string PersonalEmail { get; set; }

        public DateTime RepresentativeDateOfBirth { get; set; }

        public string RepresentativeEmail { get; set; }

        public string RepresentativeFirstName { get; set; }

        public string RepresentativeLastName { get; set; }

        public string RepresentativePhoneNumber { get; set; }

        public string RepresentativePlace { get; set; }

        public string RepresentativePostalCode { get; set; }

        public string RepresentativeStreet { get; set; }
    }

    public class SNAdvisorPromotion : EntityBase
    {
        public string[] CityFilters { get; set; }

        public DateTime? ContractExpiringMaxEndDate { get; set; }

        public DateTime? ContractExpiringMinEndDate { get; set; }

        public string Description { get; set; }

        public DateTime EndDate { get; set; }

        public double FinancialBudgetMaxIncome { get; set; }

        public double FinancialBudgetMinExpense { get; set; }

        public double FinancialBudgetMinIncome { get; set; }

        public string[] Gender { get; set; }

        public string Name { get; set; }

        public string[] PartnerName { get; set; }

        public int PersonMaxAge { get; set; }

        public double PersonMaxNetWorth { get; set; }

        public int PersonMinAge { get; set; }

        public double PersonMinNetWorth { get; set; }

        public string[] PostalCode { get; set; }

        public string Priority { get; set; }

        public string[] ProductType { get; set; }

        public DateTime StartDate { get; set; }

        public string SuperProductType { get; set; }
    }

    public class SgSurrender : EntityBase
    {
        public string IdentifyContactNumber { get; set; }

        public string IdentifyFirstPolicyHolderTitle { get; set; }

        public string IdentifyfirstPolicyHolderCorporateName { get; set; }

        public string IdentifyfirstPolicyHolderFirstName { get; set; }

        public string IdentifyfirstPolicyHolderTaxIdentification { get; set; }

        public string IdentifyfirstPolicyHolderUniqueNo { get; set; }

        public string IdentifysecondPolicyHolderCorporateName { get; set; }

        public string IdentifysecondPolicyHolderFirstName { get; set; }

        public string IdentifysecondPolicyHolderTaxIdentification { get; set; }

        public string IdentifysecondPolicyHolderTitle { get; set; }

        public string IdentifysecondPolicyHolderUniqueNo { get; set; }
    }

    public class SupplementaryFormH : EntityBase
    {
        public string AdditionalCopyValue { get; set; }

        public string FirstNomineeAddress { get; set; }

        public string FirstNomineeNRIC { get; set; }

        public string FirstNomineeName { get; set; }

        public string FirstNomineeRelation { get; set; }

        public string FirstNomineeShare { get; set; }

        public string FirstWitnesTelephone { get; set; }

        public string FirstWitnessAddress { get; set; }

        public string FirstWitnessNRIC { get; set; }

        public string FirstWitnessName { get; set; }

        public string FourthNomineeAddress { get; set; }

        public string FourthNomineeNRIC { get; set; }

        public string FourthNomineeName { get; set; }

        public string FourthNomineeRelation { get; set; }

        public string FourthNomineeShare { get; set; }

        public string SecondNomineeAddress { get; set; }

        public string SecondNomineeNRIC { get; set; }

        public string SecondNomineeName { get; set; }

        public string SecondNomineeRelation { get; set; }

        public string SecondNomineeShare { get; set; }

        public string SecondWitnesTelephone { get; set; }

        public string SecondWitnessAddress { get; set; }

        public string SecondtWitnessNRIC { get; set; }

        public string SecondtWitnessName { get; set; }

        public string ThirdNomineeAddress { get; set; }

        public string ThirdNomineeNRIC { get; set; }

        public string ThirdNomineeName { get; set; }

        public string ThirdNomineeRelation { get; set; }

        public string ThirdNomineeShare { get; set; }

        public string TotalShare { get; set; }
    }

    public class SupplementaryFormI : EntityBase
    {
        public string NomineeAdditionalCopy { get; set; }

        public string NomineeFirstNomineeIndividualAddress { get; set; }

        public string NomineeFirstNomineeIndividualNRIC { get; set; }

        public string NomineeFirstNomineeIndividualName { get; set; }

        public string NomineeFirstNomineeIndividualShare { get; set; }

        public string NomineeFirstNomineeIs { get; set; }

        public string NomineeFirstNomineeNotIndividualAddress { get; set; }

        public string NomineeFirstNomineeNotIndividualName { get; set; }

        public string NomineeFirstNomineeNotIndividualShare { get; set; }

        public string NomineeFirstNomineeNotIndividualUniqueEntity { get; set; }

        public string NomineeFirstWitnessName { get; set; }

        public string NomineeFourthNomineeIndividualAddress { get; set; }

        public string NomineeFourthNomineeIndividualNRIC { get; set; }

        public string NomineeFourthNomineeIndividualName { get; set; }

        public string NomineeFourthNomineeIndividualShare { get; set; }

        public string NomineeFourthNomineeIs { get; set; }

        public string NomineeFourthNomineeNotIndividualAddress { get; set; }

        public string NomineeFourthNomineeNotIndividualName { get; set; }

        public string NomineeFourthNomineeNotIndividualShare { get; set; }

        public string NomineeFourthNomineeNotIndividualUniqueEntity { get; set; }

        public string NomineeSecondNomineeIndividualAddress { get; set; }

        public string NomineeSecondNomineeIndividualNRIC { get; set; }

        public string NomineeSecondNomineeIndividualName { get; set; }

        public string NomineeSecondNomineeIndividualShare { get; set; }

        public string NomineeSecondNomineeIs { get; set; }

        public string NomineeSecondNomineeNotIndividualAddress { get; set; }

        public string NomineeSecondNomineeNotIndividualName { get; set; }

        public string NomineeSecondNomineeNotIndividualShare { get; set; }

        public string NomineeSecondNomineeNotIndividualUniqueEntity { get; set; }

        public string NomineeThirdNomineeIndividualAddress { get; set; }

        public string NomineeThirdNomineeIndividualNRIC { get; set; }

        public string NomineeThirdNomineeIndividualName { get; set; }

        public string NomineeThirdNomineeIndividualShare { get; set; }

        public string NomineeThirdNomineeIs { get; set; }

        public string NomineeThirdNomineeNotIndividualAddress { get; set; }

        public string NomineeThirdNomineeNotIndividualName { get; set; }

        public string NomineeThirdNomineeNotIndividualShare { get; set; }

        public string NomineeThirdNomineeNotIndividualUniqueEntity { get; set; }

        public string NomineeTotalShare { get; set; }
    }

    public class WorkflowPathDefined : EntityBase
    {
        public string CountryName { get; set; }
    }
}
