/*
 * Runs batch 3's validators through Host.Run and compares the exit code with the exact output. A
 * refused entity prints its failures as "Field: message" lines. Connection builds the argument
 * list for connection validators, which look up stored pairs and parents in Store. Variant
 * rewrites fields of a batch3 sample. Several cases run the same entity with and without --user to
 * show which rules need a signed-in user.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace TagValidators.Tests
{
    // Batch 3 (family D): its validators, then the repository call and helper rules that batch 3 uses first.
    public class Batch3Tests
    {
        /// <summary>
        /// Passed to the connection validators and to the organization lookup. The other runs here
        /// go without a store.
        /// </summary>
        private static readonly string Store = Host.SampleFile("batch3/store.json");

        private static string Variant(string sample, string changes)
        {
            return Host.Entity("batch3/" + sample, JObject.Parse(changes));
        }

        /// <summary>
        /// Every connection run shares Store, user-1 and the entity type Connection, so only the
        /// tag and the entity differ.
        /// </summary>
        private static string[] Connection(string tag, string entity)
        {
            return new[] { tag, entity, "--store", Store, "--user", "user-1", "--entity", "Connection" };
        }

        [Fact]
        public void CommentOfPostRefusesOnlyAConnectionStoredWithItsTag()
        {
            // The same pair is stored with the tag Like-Of-Post only: the tag check lets it through.
            Assert.Equal((0, "VALID"), Host.Run(Connection("CommentOfPostTagValidator", Host.SampleFile("batch3/comment-of-post.json"))));
            // With this ChildEntityID the pair matches a stored connection carrying this
            // validator's own tag, and that is what makes it refused.
            var stored = Variant("comment-of-post.json", "{ 'ChildEntityID': '8c3d0b9e-0b51-4c57-9d7e-2d3c1f0c0003' }");
            Assert.Equal((1, "ParentEntityID: Connection already exists"), Host.Run(Connection("CommentOfPostTagValidator", stored)));
        }

        [Fact]
        public void ThreadForNetworkPartnerNeedsTheThreadsSupportTicketParent()
        {
            Assert.Equal((0, "VALID"), Host.Run(Connection("ThreadForNetworkPartnerTagValidator", Host.SampleFile("batch3/thread-for-network-partner.json"))));
            // The changed parent has no support ticket the validator can resolve. A single
            // combined message covers every failing lookup, so the output does not show which step
            // failed.
            var noTicket = Variant("thread-for-network-partner.json", "{ 'ParentEntityID': '8c3d0b9e-0b51-4c57-9d7e-2d3c1f0c0008' }");
            Assert.Equal((1, "ParentEntityID: Refered person doesn't exist/is not created by the loggedin User OR Corresponding company failed to resolve"
                + " OR Corresponding support-ticket failed to resolve OR networkpartnerId is empty in supportTicket OR networkpartnerId doesn't match with companyId"),
                Host.Run(Connection("ThreadForNetworkPartnerTagValidator", noTicket)));
        }

        [Fact]
        public void IsACategoryNeedsASignedInUser()
        {
            Assert.Equal((0, "VALID"), Host.Run("IsACategory", Host.SampleFile("batch3/category.json"), "--user", "user-1", "--entity", "GenericCategory"));
            // The same entity without --user fails. The message is reported on CategoryName, not
            // on a user field.
            Assert.Equal((1, "CategoryName: You are not LoggedIn user"), Host.Run("IsACategory", Host.SampleFile("batch3/category.json"), "--entity", "GenericCategory"));
        }

        [Fact]
        public void SwContractDetailsFormNeedsItsFieldsAndBothTransfersForBoth()
        {
            Assert.Equal((0, "VALID"), Host.Run("SwContractDetailsTagValidator", Host.SampleFile("batch3/contract-details.json")));
            // 'Both' makes both transfer fields required. The sample lacks them, so both fail with
            // FluentValidation's default text, one line each, in this order.
            var both = Variant("contract-details.json", "{ 'ContractDetailsPaymentMethod': 'Both' }");
            Assert.Equal((1, "ContractDetailsBankTransfer: Validation failed.\nContractDetailsAssetTransfer: Validation failed."),
                Lines(Host.Run("SwContractDetailsTagValidator", both)));
            var empty = Variant("contract-details.json", "{ 'ContractDetailsDuration': '' }");
            Assert.Equal((1, "ContractDetailsDuration: Validation failed."), Host.Run("SwContractDetailsTagValidator", empty));
        }

        [Fact]
        public void OrganizationNameIsLookedUpByItsStoredMirror()
        {
            Assert.Equal((0, "VALID"), Host.Run("IsValidOrganization", Host.SampleFile("batch3/organization.json"), "--store", Store, "--user", "user-1"));
            // 'ACME' matches a stored organization's name. The failure carries an empty property
            // name, which is why the line starts with ': '.
            var taken = Variant("organization.json", "{ 'ClientName': 'ACME' }");
            Assert.Equal((1, ": Organization name already exist."), Host.Run("IsValidOrganization", taken, "--store", Store, "--user", "user-1"));
            // This ItemId belongs to the stored organization itself, so its own name is not
            // counted as taken.
            var itself = Variant("organization.json", "{ 'ItemId': '8c3d0b9e-0b51-4c57-9d7e-2d3c1f0c0009', 'ClientName': 'Acme', 'ClientIdentifier': 'ACM-1' }");
            Assert.Equal((0, "VALID"), Host.Run("IsValidOrganization", itself, "--store", Store, "--user", "user-1"));
            // A null name fails FluentValidation's default empty check, whose message spells
            // ClientName as 'Client Name'.
            var unnamed = Variant("organization.json", "{ 'ClientName': null }");
            Assert.Equal((1, "ClientName: 'Client Name' must not be empty."), Host.Run("IsValidOrganization", unnamed, "--store", Store, "--user", "user-1"));
        }

        /// <summary>
        /// Each case first checks that its sample passes, then that one changed field gives exactly
        /// one line. For example, Amount -100000000 has nine digits below the minus-eight-digit
        /// minimum, 'abc' has 3 characters against 5, 'ab' has 2 against 3, and EmployeeNumber
        /// '1234567890' has 10 digits. A null PersonId fails as required.
        /// </summary>
        [Theory]
        [InlineData("IsAProductCard", "product-card.json", "{ 'ProductCardTypeId': -1 }", "ProductCardTypeId: ERR_MSG_NEGETIVE_INT")]
        [InlineData("AppProcessAuthorisationLuxTagValidator", "authorisation.json", "{ 'PHAthirdPartyDesignated': '" + Long251 + "' }", "PHAthirdPartyDesignated: Validation failed.")]
        [InlineData("IsAInvestment", "investment.json", "{ 'Amount': -100000000 }", "Amount: ERR_MSG_MIN_VALUE_MINUS_EIGHT_DIGIT")]
        [InlineData("IsAPartner", "partner.json", "{ 'Description': 'abc' }", "Description: ERR_MSG_MIN_LENGTH_FIVE")]
        [InlineData("IsAAdvisor", "advisor.json", "{ 'DisplayName': '" + Long251 + "' }", "DisplayName: ERR_MSG_MAX_LENGTH_ONE_HUNDRED")]
        [InlineData("IsANonLifeInsureVehicleClientDetailsActivity", "vehicle-client.json", "{ 'FirstTimePassword': 'ab' }", "FirstTimePassword: ERR_MSG_MIN_LENGTH_THREE")]
        [InlineData("IdentificationOfDeclarantActivityTagValidator", "declarant.json", "{ 'EmployeeNumber': '1234567890' }", "EmployeeNumber: Maximum digit exceeded.")]
        [InlineData("IsASnSurvey", "survey.json", "{ 'PersonId': null }", "PersonId: ERR_MSG_REQUIRED")]
        [InlineData("IsASnSurvey", "survey.json", "{ 'FinSecChildInitailLifeAmountRequired': -1 }", "FinSecChildInitailLifeAmountRequired: ERR_MSG_MINIMUM_VALUE_ZERO")]
        public void HelperRuleRefusesItsField(string tag, string sample, string fields, string expected)
        {
            Assert.Equal((0, "VALID"), Host.Run(tag, Host.SampleFile("batch3/" + sample), "--user", "user-1"));
            Assert.Equal((1, expected), Host.Run(tag, Variant(sample, fields), "--user", "user-1"));
        }

        [Fact]
        public void AdvisorPromotionStatusNeedsASignedInUser()
        {
            Assert.Equal((0, "VALID"), Host.Run("IsASnAdvisorPromotionStatus", Host.SampleFile("batch3/promotion-status.json"), "--user", "user-1"));
            // Without --user the rule on Status is not met, and FluentValidation's default message
            // for a failed predicate is printed.
            Assert.Equal((1, "Status: The specified condition was not met for 'Status'."), Host.Run("IsASnAdvisorPromotionStatus", Host.SampleFile("batch3/promotion-status.json")));
        }

        /// <summary>
        /// Kept as a const because InlineData arguments must be compile-time constants, so new
        /// string('x', n) cannot be used there.
        /// </summary>
        private const string Long251 = "xxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxxx";

        /// <summary>
        /// Removes only '\r', so that multi-line output compares with '\n' separators.
        /// </summary>
        private static (int, string) Lines((int Code, string Output) run)
        {
            return (run.Code, run.Output.Replace("\r", ""));
        }
    }
}
