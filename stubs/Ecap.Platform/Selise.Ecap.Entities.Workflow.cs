// Stand-in for the platform namespace Selise.Ecap.Entities.Workflow: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.Workflow
{
    public class SupportingDocument : EntityBase
    {
        public string Option { get; set; }
    }

    public class SgSurrender : EntityBase
    {
        public string SurrFinancialInstitutionName { get; set; }

        public string SurrFinancialInstitutionBICCode { get; set; }

        public string SurrFinancialInstitutionStreetNameAndNumber { get; set; }

        public string SurrPostcodeAndTownOrCity { get; set; }

        public string SurrCountry { get; set; }

        public string SurrRelation { get; set; }

        public string SurrReasonForSurrender { get; set; }

        public string SurrStreet { get; set; }

        public string SurrProof { get; set; }

        public string IdentifyContactNumber { get; set; }

        public string IdentifyFirstPolicyHolderTitle { get; set; }

        public string IdentifyfirstPolicyHolderCorporateName { get; set; }

        public string IdentifyfirstPolicyHolderFirstName { get; set; }

        public string IdentifyfirstPolicyHolderTaxIdentification { get; set; }

        public string IdentifyfirstPolicyHolderUniqueNo { get; set; }

        public string IdentifysecondPolicyHolderTitle { get; set; }

        public string IdentifysecondPolicyHolderCorporateName { get; set; }

        public string IdentifysecondPolicyHolderFirstName { get; set; }

        public string IdentifysecondPolicyHolderTaxIdentification { get; set; }

        public string IdentifysecondPolicyHolderUniqueNo { get; set; }

        public string SurrSurrenderType { get; set; }

        public string SurrPartialSurrenderAmount { get; set; }

        public string SurrPartialSurrenderCurrency { get; set; }

        public string SurrBankAccountHolders { get; set; }

        public string SurrIBANAccountNumber { get; set; }

        public string SurrSurrenderCurrency { get; set; }
    }
}
