// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.Workflow: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.Workflow
{
    public class AdditionalContribution : EntityBase
    {
        public string IdentificationSecondGetCountry { get; set; }

        public string IdentificationSecondPolicyHolderPostcodeTown { get; set; }

        public string ReportFirstIntermediaryEntity { get; set; }

        public string ReportFirstIntermediaryRegisterNumber { get; set; }

        public string ReportFirstIntermediaryNumber { get; set; }

        public string ReportFirstIntermediaryAgentName { get; set; }

        public string ReportFirstIntermediaryAgentCode { get; set; }

        public string ReportSecondIntermediaryEntity { get; set; }

        public string ReportSecondIntermediaryRegisterNumber { get; set; }

        public string ReportSecondIntermediaryNumber { get; set; }

        public string ReportSecondIntermediaryAgentName { get; set; }

        public string ReportSecondIntermediaryAgentCode { get; set; }

        public string ReportbasedOnYourKnowledge { get; set; }

        public string AccountAccoumtHolderBank { get; set; }

        public string ReportDidOptain { get; set; }

        public string ReportprovideDetails { get; set; }

        public string ReportadditionalInformation { get; set; }

        public string AccountAccoumtHolderName { get; set; }

        public string AccountAccoumtHolderNumber { get; set; }

        public string AccountSgPolicyHolderConfirms { get; set; }

        public string ContributiionAmount { get; set; }

        public string ContributiionGetCurrency { get; set; }

        public string ContributiionTransferOfCash { get; set; }

        public string ContributiionTransferOfAsset { get; set; }

        public string ContributiionPolicyHolderConfirms { get; set; }

        public string ContributiionPolicyHolderConfirms2 { get; set; }

        public string ContributiionTextareaAdditionalContribution { get; set; }

        public string DeclarationPolicyHolderDeclarationSignatureConfirms { get; set; }

        public string DeclarationAccoumtHolderBank { get; set; }

        public string DeclarationAccoumtHolderName { get; set; }

        public string DeclarationAccoumtHolderNumber { get; set; }

        public string DeclarationSgPolicyHolderConfirms { get; set; }

        public string DeclarationAccoumtHolderBankTwo { get; set; }

        public string DeclarationAccoumtHolderNameTwo { get; set; }

        public string DeclarationAccoumtHolderNumberTwo { get; set; }

        public string DeclarationSgPolicyHolderConfirmsTwo { get; set; }

        public string DuePolicyHolderDueDiligencePoliticallyExposed { get; set; }

        public string DueTextareaDueDiligenceComments { get; set; }

        public string DuePolicyHolderDueDiligencePoliticallyExposed2 { get; set; }

        public string DueTextareaDueDiligenceCommentsIfAny { get; set; }

        public string IdentificationPolicyNumber { get; set; }

        public string IdentificationFirstInsuredPersonGender { get; set; }

        public string IdentificationFirstPolicyHolderFullName { get; set; }

        public string IdentificationFirstPolicyHolderFirstName { get; set; }

        public string IdentificationFirstPolicyHolderUniqueIdentityNumber { get; set; }

        public string IdentificationFirstGetCountry { get; set; }

        public string IdentificationFirstPolicyHolderPostcodeTown { get; set; }

        public string IdentificationSecondInsuredPersonGender { get; set; }

        public string IdentificationSecondPolicyHolderFullName { get; set; }

        public string IdentificationSecondPolicyHolderFirstName { get; set; }

        public string IdentificationSecondPolicyHolderUniqueIdentityNumber { get; set; }
    }

    public class ChangeOfAddress : EntityBase
    {
    }

    public class LossInsurancePolicy : EntityBase
    {
        public string LossInsuranceFirstPolicyHolderPolicyNo { get; set; }

        public string LossInsuranceFirstPolicyHolderLastName { get; set; }

        public string LossInsuranceFirstPolicyHolderFirstName { get; set; }

        public string LossInsuranceFirstPolicyHolderNumberAndStreetName { get; set; }

        public string LossInsuranceFirstPolicyHolderPostcode { get; set; }

        public string LossInsuranceFirstPolicyHolderPlaceOfBirth { get; set; }

        public string LossInsuranceSecondPolicyHolderLastName { get; set; }

        public string LossInsuranceSecondPolicyHolderFirstName { get; set; }

        public string LossInsuranceSecondPolicyHolderNumberAndStreetName { get; set; }

        public string LossInsuranceSecondPolicyHolderPostcode { get; set; }

        public string LossInsuranceSecondPolicyHolderPlaceOfBirth { get; set; }
    }

    public class SgChangeOfInvestmentStrategy : EntityBase
    {
        public string ContractNumber { get; set; }

        public string FirstPolicyholderSalutation { get; set; }

        public string FirstPolicyholderNameOrCorporateName { get; set; }

        public string FirstPolicyholderFirstName { get; set; }

        public string FirstPolicyholderUniqueIdentityNumber { get; set; }

        public string SecondPolicyholderSalutation { get; set; }

        public string SecondPolicyholderNameOrCorporateName { get; set; }

        public string SecondPolicyholderFirstName { get; set; }

        public string SecondPolicyholderUniqueIdentityNumber { get; set; }

        public string ProposedInvestmentStrategyOption { get; set; }

        public string ProposedInvestmentStrategyOptionDetails { get; set; }
    }

    public class SgSurrender : EntityBase
    {
        public string SurrSurrenderType { get; set; }

        public string SurrPartialSurrenderAmount { get; set; }

        public string SurrPartialSurrenderCurrency { get; set; }

        public string SurrBankAccountHolders { get; set; }

        public string SurrIBANAccountNumber { get; set; }

        public string SurrSurrenderCurrency { get; set; }

        public string SurrFinancialInstitutionName { get; set; }

        public string SurrFinancialInstitutionBICCode { get; set; }

        public string SurrFinancialInstitutionStreetNameAndNumber { get; set; }

        public string SurrPostcodeAndTownOrCity { get; set; }

        public string SurrCountry { get; set; }

        public string SurrRelation { get; set; }

        public string SurrStreet { get; set; }

        public string SurrProof { get; set; }

        public string SurrReasonForSurrender { get; set; }
    }

    public class SupplementaryFormG : EntityBase
    {
        public string PolicyNumber { get; set; }

        public string InsuredPersonFullName { get; set; }

        public string InsuredPersonGivenDoc { get; set; }

        public string PolicyholderFullName { get; set; }

        public string PolicyholderUniqueIdNo { get; set; }

        public string AmendedDetails { get; set; }
    }

    public class SupplementaryFormH : EntityBase
    {
        public string FirstTrusteeName { get; set; }

        public string FirstTrusteeNRIC { get; set; }

        public string FirstTrusteeDOB { get; set; }

        public string FirstTrusteeUniqueEntity { get; set; }

        public string FirstTrusteeDateOfIncorporation { get; set; }

        public string FirstTrusteeAddress { get; set; }

        public string FirstTrusteeTelephone { get; set; }

        public string FirstTrusteeCompanyName { get; set; }

        public string FirstTrusteeCompanyDesignation { get; set; }

        public string SecondTrusteeName { get; set; }

        public string SecondTrusteeNRIC { get; set; }

        public string SecondTrusteeDOB { get; set; }

        public string SecondTrusteeUniqueEntity { get; set; }

        public string SecondTrusteeDateOfIncorporation { get; set; }

        public string SecondTrusteeAddress { get; set; }

        public string SecondTrusteeTelephone { get; set; }

        public string SecondTrusteeCompanyName { get; set; }

        public string SecondTrusteeCompanyDesignation { get; set; }

        public string PlanName { get; set; }

        public string SumAssured { get; set; }

        public string InsurerName { get; set; }

        public string PolicyholderName { get; set; }

        public string Nric { get; set; }
    }

    public class SupplementaryFormI : EntityBase
    {
        public string InsInsurerName { get; set; }

        public string InsNric { get; set; }

        public string InsPlanName { get; set; }

        public string InsPolicyholderName { get; set; }

        public string InsSumAssured { get; set; }

        public string WitnessFirstWitnessName { get; set; }

        public string WitnessFirstWitnessNRIC { get; set; }

        public string WitnessFirstWitnessAddress { get; set; }

        public string WitnessFirstWitnesTelephone { get; set; }

        public string WitnessSecondtWitnessName { get; set; }

        public string WitnessSecondtWitnessNRIC { get; set; }

        public string WitnessSecondWitnessAddress { get; set; }

        public string WitnessSecondWitnesTelephone { get; set; }
    }

    public class SupportingDocument : EntityBase
    {
        public string Option { get; set; }
    }

    public class SupportingDocumentConfig : EntityBase
    {
        public string DocumentTypeName { get; set; }
    }

    public class WorkflowInstence : EntityBase
    {
    }

    public class WorkflowPathDefined : EntityBase
    {
    }

    public class WorkflowPathDefinedInstance : EntityBase
    {
    }
}
