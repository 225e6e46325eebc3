/*
 * Runs this batch's validator tags through the host against its own store, passing the signed-in
 * user and, where needed, the entity type as extra options. The Sample helper gives either a
 * sample file's path as it stands or, when changes are supplied, a temporary edited copy. Each
 * test therefore reads as an accepted sample followed by the edit that makes it fail.
 */
using System.Linq;
using Xunit;

namespace TagValidators.Tests
{
    // Batch 8: the host's own path for the Zalvalor families' connection and entity-field validators and for the
    // validators that name their framework (Selise.Ecap.GraphQL.TagValidator) through an alias; then the store calls,
    // own parts and helper rules this batch uses first.
    public class Batch8Tests
    {
        private static readonly string Store = Host.SampleFile("batch8/store.json");

        private static (int, string) Run(string tag, string entity, params string[] options)
        {
            // The store option always follows the tag and entity path; the caller's options are
            // appended after it.
            var (code, output) = Host.Run(new[] { tag, entity, "--store", Store }.Concat(options).ToArray());
            return (code, output.Replace("\r", ""));
        }

        private static string Sample(string name, object changes = null)
        {
            // Without changes no copy is written; with them Host.Entity sets top-level fields, or
            // removes them where a value is null.
            return changes == null ? Host.SampleFile("batch8/" + name) : Host.Entity("batch8/" + name, changes);
        }

        [Fact]
        public void ZalvalorConnectionValidatorNeedsTheStoredEventAndCategory()
        {
            Assert.Equal((0, "VALID"), Run("CategoryForEvent", Sample("category-for-event.json"), "--user", "user-1"));
            // Replacing the child id gives a field-less error that names the connection in
            // parentheses.
            Assert.Equal((1, ": There is no Event for this child id(Category-For-Event)"),
                Run("CategoryForEvent", Sample("category-for-event.json", new { ChildEntityID = "category-9" }), "--user", "user-1"));
        }

        [Fact]
        public void ZalvalorEntityFieldValidatorRequiresThePlaceName()
        {
            Assert.Equal((0, "VALID"), Run("IsASite", Sample("site.json"), "--user", "user-1"));
            // An empty place name fails the required rule.
            Assert.Equal((1, "PlaceName: Manufacturer place name require (IsASite)"), Run("IsASite", Sample("site.json", new { PlaceName = "" }), "--user", "user-1"));
        }

        [Fact]
        public void AliasedConnectionValidatorRefusesAStoredConnectionAndAParentNotStored()
        {
            Assert.Equal((0, "VALID"), Run("ProductCardOfInvestment", Sample("product-card-of-investment.json"), "--user", "user-1", "--entity", "Connection"));
            // product-card-1 is already connected to this parent in the store, so the duplicate is
            // reported against ParentEntityID; a parent absent from the store instead gives a
            // field-less error.
            Assert.Equal((1, "ParentEntityID: CONNECTION_ALREADY_EXIST"), Run("ProductCardOfInvestment",
                Sample("product-card-of-investment.json", new { ChildEntityID = "product-card-1" }), "--user", "user-1", "--entity", "Connection"));
            Assert.Equal((1, ": PARENT_DOES_NOT_EXIST"), Run("ProductCardOfInvestment",
                Sample("product-card-of-investment.json", new { ParentEntityID = "investment-9" }), "--user", "user-1", "--entity", "Connection"));
        }

        [Fact]
        public void AliasedEntityFieldValidatorAdmitsOnlyAUserWhoseStoredRolesHoldAdmin()
        {
            // admin-1 passes and user-1 is refused, so acceptance turns on what the store holds
            // for the signed-in user.
            Assert.Equal((0, "VALID"), Run("IsAServiceExperience", Sample("service-experience.json"), "--user", "admin-1"));
            Assert.Equal((1, ": You are not a authenticate user."), Run("IsAServiceExperience", Sample("service-experience.json"), "--user", "user-1"));
        }

        [Fact]
        public void ZalvalorGraphQLConnectionValidatorNeedsTheStoredSLPCWorkflowParent()
        {
            Assert.Equal((0, "VALID"), Run("FileOfSLPCWorkflow", Sample("file-of-slpc-workflow.json"), "--user", "user-1", "--entity", "Connection"));
            // A parent id the store does not hold is refused with a field-less error.
            Assert.Equal((1, ": There is no SLPCWorkflow for this parent id"),
                Run("FileOfSLPCWorkflow", Sample("file-of-slpc-workflow.json", new { ParentEntityID = "workflow-9" }), "--user", "user-1", "--entity", "Connection"));
        }

        [Fact]
        public void ValidatorHelpersCheckNullableDoubleBoundsOfALoan()
        {
            Assert.Equal((0, "VALID"), Run("IsALoan", Sample("loan.json"), "--user", "user-1"));
            // -100000000 has nine digits below zero, 30 is above 25, 2e18 has nineteen digits and
            // 123456789 has nine, so each field breaks its own bound and all four errors are
            // listed.
            var loan = Sample("loan.json", new { PayableAmount = -100000000, InterestRate = 30, InterestAmount = 2e18, DownPayment = 123456789 });
            Assert.Equal((1, "PayableAmount: ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT\nInterestRate: ERR_MSG_MAXIMUM_VALUE_TWENTY_FIVE\n"
                + "InterestAmount: ERR_MSG_MAXIMUM_VALUE_EIGHTEEN_DIGIT\nDownPayment: ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT"), Run("IsALoan", loan, "--user", "user-1"));
        }

        [Fact]
        public void ValidatorHelpersCheckAClientNameOfForty()
        {
            Assert.Equal((0, "VALID"), Run("IsAQuotation", Sample("quotation.json"), "--user", "user-1"));
            // QuotationInfo is replaced as a whole, so its other fields are restated; only the
            // 41-character client name breaks its limit of forty.
            var quotation = Sample("quotation.json", new { QuotationInfo = new { ClientName = new string('c', 41), GroupName = "Board trip", Currency = "CHF", Amount = 18000 } });
            Assert.Equal((1, "QuotationInfo.ClientName: ERR_MSG_CHAR_EXCEED"), Run("IsAQuotation", quotation, "--user", "user-1"));
        }

        [Fact]
        public void ValidatorHelpersCheckEmailAndPhoneCalledAsExtensions()
        {
            Assert.Equal((0, "VALID"), Run("AppFormInsuredActivityTagValidator", Sample("insured-form.json")));
            // An email without an at sign and a short local phone number are both refused by their
            // format rules.
            var form = Sample("insured-form.json", new { INSfirstInsuredPersonEmail = "anna at example", INSfirstInsuredPersonPhone = "061 234" });
            Assert.Equal((1, "INSfirstInsuredPersonEmail: Invalid Email.\nINSfirstInsuredPersonPhone: Invalid Phone Number."), Run("AppFormInsuredActivityTagValidator", form));
        }
    }
}
