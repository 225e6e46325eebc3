/*
 * Runs batch 2's validators through Host.Run and checks the exit code and output text together. A
 * passing entity gives 0 with "VALID", and a refused one gives 1 with one "Field: message" line
 * per failure. Each case starts from a sample under batch2, and Variant overrides some of that
 * sample's fields before the run. Only the connection case passes Store, so that validator can
 * find stored connections. Lines removes carriage returns so that expectations written with \n
 * also match output that uses \r\n.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace TagValidators.Tests
{
    // Batch 2 (family D): its validators, then the helper rules that batch 2 uses first.
    public class Batch2Tests
    {
        /// <summary>
        /// The batch's stored data, passed after --store. Only the connection test uses it, so
        /// every other run here goes without a store.
        /// </summary>
        private static readonly string Store = Host.SampleFile("batch2/store.json");

        /// <summary>
        /// Parses the changes as JSON, with single quotes allowed by JObject.Parse, and hands them
        /// to Host.Entity with the batch2 sample. The result is used in place of the sample file as
        /// the entity argument. A malformed changes string throws here, before the validator runs.
        /// </summary>
        private static string Variant(string sample, string changes)
        {
            return Host.Entity("batch2/" + sample, JObject.Parse(changes));
        }

        [Fact]
        public void FileOfSnApplicationBasketAcceptsANewConnectionOnly()
        {
            // Only the entity argument varies between runs. The store, user-1 and the entity type
            // Connection stay the same, so each expected message comes from the entity alone.
            string[] Args(string entity) => new[] { "FileOfSnApplicationBasket", entity, "--store", Store, "--user", "user-1", "--entity", "Connection" };
            Assert.Equal((0, "VALID"), Host.Run(Args(Host.SampleFile("batch2/file-of-basket.json"))));
            // With this ChildEntityID the pair matches a connection held in Store, so the
            // validator refuses it. The message is reported under ParentEntityID, not
            // ChildEntityID.
            var stored = Variant("file-of-basket.json", "{ 'ChildEntityID': '7b2c0b9e-0b51-4c57-9d7e-2d3c1f0b0003' }");
            Assert.Equal((1, "ParentEntityID: Connection already exists"), Host.Run(Args(stored)));
            // Only the child's entity name changes, to Image. The parent and child names are
            // checked against the tag before the stored-connection check, and this pair fails
            // there.
            var image = Variant("file-of-basket.json", "{ 'ChildEntityName': 'Image' }");
            Assert.Equal((1, "ParentEntityID: ParentName or ChildName is invalid for this Tag"), Host.Run(Args(image)));
        }

        [Fact]
        public void IsValidAthleteHasNoRuleAndAcceptsAnAthlete()
        {
            // Runs with neither --store nor --user. The Athlete entity type alone is enough for
            // the sample to pass.
            Assert.Equal((0, "VALID"), Host.Run("IsValidAthlete", Host.SampleFile("batch2/athlete.json"), "--entity", "Athlete"));
        }

        [Fact]
        public void LoanGuaranteeFormSkipsAnEmptyFieldAndRefusesAnOverlongOne()
        {
            Assert.Equal((0, "VALID"), Host.Run("LoanGuaranteeActivityTagValidator", Host.SampleFile("batch2/loan-guarantee.json")));
            // An empty PurposeOfTheLoanOrPledge still passes, so the length rule is not applied to
            // an empty value.
            Assert.Equal((0, "VALID"), Host.Run("LoanGuaranteeActivityTagValidator", Variant("loan-guarantee.json", "{ 'PurposeOfTheLoanOrPledge': '' }")));
            // 251 characters is refused, while the sample's own value passes. The limit therefore
            // sits below 251.
            var overlong = Variant("loan-guarantee.json", "{ 'PurposeOfTheLoanOrPledge': '" + new string('x', 251) + "' }");
            Assert.Equal((1, "PurposeOfTheLoanOrPledge: Maximum character exceeded."), Host.Run("LoanGuaranteeActivityTagValidator", overlong));
        }

        [Fact]
        public void RetirementRulesCalledAsExtensionsOfTheValue()
        {
            Assert.Equal((0, "VALID"), Host.Run("IsARetirement", Host.SampleFile("batch2/retirement.json")));
            // Each field is pushed just past one bound. AnnualPayment 2e18 is a 2 followed by 18
            // zeros, 19 digits against an eighteen-digit maximum. AnnualPaymentIncrementRate 30
            // exceeds 25, PensionAmount 5 is below 10, and InterestRate 0.05 is below 0.1.
            // RetirementAge 70 exceeds 65. Provider has 31 characters against 30, Description 2501
            // against 2500, and Notes 'short' has 5 characters against a minimum of 10.
            var low = Variant("retirement.json", "{ 'EstimatedAmount': -1, 'AnnualPayment': 2e18, 'AnnualPaymentIncrementRate': 30, 'PensionAmount': 5, 'InterestRate': 0.05,"
                + " 'Term': -1, 'StartDate': '1800-01-01T00:00:00Z', 'RetirementAge': 70, 'Provider': '" + new string('p', 31) + "',"
                + " 'Description': '" + new string('d', 2501) + "', 'Notes': 'short' }");
            // The expected text fixes both the set of failures and their order. Reporting in a
            // different order fails this assertion even when the same errors are found.
            Assert.Equal((1, "EstimatedAmount: ERR_MSG_MINIMUM_VALUE_ZERO\nAnnualPayment: ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT\n"
                + "AnnualPaymentIncrementRate: ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE\nPensionAmount: ERR_MSG_MINIMUM_VALUE_TEN\n"
                + "InterestRate: ERR_MSG_MINIMUM_VALUE_ZERO_POINT_ONE\nTerm: ERR_MSG_MINIMUM_VALUE_ZERO\nStartDate: ERR_MSG_INVALID_DATE\n"
                + "RetirementAge: ERR_MSG_MAXIMUM_VALUE_SIXTY_FIVE\nProvider: ERR_MSG_MAX_LENGTH_THIRTY\n"
                + "Description: ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED\nNotes: ERR_MSG_MIN_LENGTH_TEN"), Lines(Host.Run("IsARetirement", low)));
            // Takes the opposite side of the bounds that were lower in the previous run.
            // PensionAmount 1e9 and Term 1000000000 each have 10 digits against an eight-digit
            // maximum. Notes has 251 characters against 250; that is still above the minimum of
            // 10, so only the maximum-length error appears. The Type value 'ANNUITY' is refused as
            // a plan.
            var high = Variant("retirement.json", "{ 'Type': 'ANNUITY', 'PensionAmount': 1e9, 'Term': 1000000000, 'Notes': '" + new string('n', 251) + "' }");
            Assert.Equal((1, "Type: ERR_MSG_INVALID_RETIREMENT_PLAN\nPensionAmount: ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT\n"
                + "Term: ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT\nNotes: ERR_MSG_MAX_LENGTH_TWO_FIFTY"), Lines(Host.Run("IsARetirement", high)));
        }

        [Fact]
        public void BankAccountRulesOfTypeCurrencyNamesAndBalance()
        {
            Assert.Equal((0, "VALID"), Host.Run("IsABankAccount", Host.SampleFile("batch2/bank-account.json")));
            // 'Cash' is not accepted as an account type. 'EURO-DOLLARS' has 12 characters against
            // a maximum of 10. The month-name array, holding 'Jan' and an empty string, is refused
            // as a whole.
            var odd = Variant("bank-account.json", "{ 'AccountType': 'Cash', 'Currency': 'EURO-DOLLARS', 'SixMonthNames': [ 'Jan', '' ] }");
            Assert.Equal((1, "AccountType: ERR_MSG_ACC_TYPE\nCurrency: ERR_MSG_MAX_LENGTH_TEN\nSixMonthNames: ERR_MSG_STRING_ARRAY"), Lines(Host.Run("IsABankAccount", odd)));
            // A balance of 0 falls below the minimum of one, and it is the only failure when the
            // rest of the sample stays unchanged.
            Assert.Equal((1, "Balance: ERR_MSG_MINIMUM_VALUE_ONE"), Host.Run("IsABankAccount", Variant("bank-account.json", "{ 'Balance': 0 }")));
        }

        /// <summary>
        /// Every case runs on the shared form.json with user-1 and no store. The sample's own
        /// validity is not checked here, so each expected string is the complete output.
        /// '-1234567890123456' carries 16 digits and a minus sign, and it produces two lines for
        /// the same field. 'PERCENT' with 150 is outside 0 to 100. The two FundsEconomicalOrigin
        /// cases show that an empty DateOfTransaction adds no error of its own.
        /// </summary>
        [Theory]
        [InlineData("LegalPersonBeneficialOwnersActivityTagValidator", "{ 'FirstBeneficialOwnerDateOfBirth': '1980-05-01', 'SecondBeneficialOwnerDateOfBirth': '1982-07-01',"
            + " 'FirstBeneficialOwnerParticipationOrPercentage': 'PARTICIPATION', 'FirstBeneficialOwnerParticipationPercentage': '-1234567890123456',"
            + " 'SecondBeneficialOwnerParticipationOrPercentage': 'PERCENT', 'SecondBeneficialOwnerParticipationPercentage': '150' }",
            "FirstBeneficialOwnerParticipationPercentage: Maximum number exceeded.\nFirstBeneficialOwnerParticipationPercentage: Invalid\n"
            + "SecondBeneficialOwnerParticipationPercentage: Percentage should be 0 to 100.")]
        [InlineData("ChangeCustodianDesignationActivityTagValidator", "{ 'CustodianBankContactPersonFax': '+352 12#34' }",
            "CustodianBankContactPersonFax: CustodianBankContactPersonFax is not a valid fax address")]
        [InlineData("FundsEconomicalOriginActivityTagValidator", "{ 'DateOfBirthForFundsEconomicalInheritance': '1950-01-01', 'DateOfTransaction': '2020-01-01', 'InheritanceAmount': '-5' }",
            "InheritanceAmount: Invalid.")]
        [InlineData("FundsEconomicalOriginActivityTagValidator", "{ 'DateOfTransaction': '', 'InheritanceAmount': '-5' }", "InheritanceAmount: Invalid.")]
        [InlineData("AppProcessAuthorisationActivityTagValidator", "{ 'PHAtelephone': '+35212345678901234567890123456789012345678901234567890' }",
            "PHAtelephone: Maximum digit exceeded.")]
        [InlineData("AppProcessBeneficiaryClauseActivityTagValidator", "{ 'BCProfessionalOrigin': true, 'BCFirstBeneficiaryBirthOrIncorporationDate': '2999-01-01' }",
            "BCFirstBeneficiaryBirthOrIncorporationDate: Invalid Date.")]
        [InlineData("IsACustomerResource", "{ 'Name': 'Tax return', 'Type': 'Document', 'PersonId': '7b2c0b9e-0b51-4c57-9d7e-2d3c1f0b0009', 'Link': 'not a link' }",
            "Link: ERR_MSG_SITE_URL")]
        [InlineData("IsAEducation", "{ 'LevelCompleted': 'Master', 'Institution': 'University of Luxembourg', 'StartYear': '99' }",
            "StartYear: ERR_MSG_MIN_LENGTH_FOUR")]
        public void HelperRuleRefusesItsField(string tag, string fields, string expected)
        {
            // Lines is applied because some expectations span several lines.
            Assert.Equal((1, expected), Lines(Host.Run(tag, Variant("form.json", fields), "--user", "user-1")));
        }

        [Fact]
        public void BirthDateInTheFutureIsRefused()
        {
            // The unchanged sample must pass first, so the failure in the next run can come only
            // from the date changed to 2999-01-01.
            Assert.Equal((0, "VALID"), Host.Run("ChangeOfBeneficiaryClauseActivityTagValidator", Host.SampleFile("batch2/beneficiary-clause.json")));
            var future = Variant("beneficiary-clause.json", "{ 'FirstBeneficiaryBirthOrIncorporationDate': '2999-01-01' }");
            Assert.Equal((1, "FirstBeneficiaryBirthOrIncorporationDate: FirstBeneficiaryBirthOrIncorporationDate is not a valid percentage value"),
                Host.Run("ChangeOfBeneficiaryClauseActivityTagValidator", future));
        }

        /// <summary>
        /// Only '\r' is removed, so '\n' separators remain and must match the expected strings
        /// exactly.
        /// </summary>
        private static (int, string) Lines((int Code, string Output) run)
        {
            return (run.Code, run.Output.Replace("\r", ""));
        }
    }
}
