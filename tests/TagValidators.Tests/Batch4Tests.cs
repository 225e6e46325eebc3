/*
 * Runs batch 4's validators through Run, which always adds Store and user-4 and then any further
 * options, such as the Connection entity type. Entities are built from batch4 samples with
 * Host.Entity, which here takes an anonymous object of field overrides. The cases cover connection
 * validators, which check stored parents, children and connections, as well as entity and form
 * validators with length, whole-number and dependent-field rules.
 */
using System.Linq;
using Xunit;

namespace TagValidators.Tests
{
    // Batch 4 (family S, Selise.Ecap.TagValidator): the host's own path for its connection, entity-field and workflow-form
    // validators, then the family's repository contract and the helper rule this batch uses first.
    public class Batch4Tests
    {
        private static readonly string Store = Host.SampleFile("batch4/store.json");

        /// <summary>
        /// The options are appended after the fixed store and user arguments, and carriage returns
        /// are removed so that '\n' expectations match.
        /// </summary>
        private static (int, string) Run(string tag, string entity, params string[] options)
        {
            var (code, output) = Host.Run(new[] { tag, entity, "--store", Store, "--user", "user-4" }.Concat(options).ToArray());
            return (code, output.Replace("\r", ""));
        }

        [Fact]
        public void SaaCourseFormConnectAcceptsEveryConnection()
        {
            // Its IsSatisfiedby returns an empty result: the Course-and-stored-connection rule it declares never runs.
            Assert.Equal((0, "VALID"), Run("SaaCourseFormConnect", Host.SampleFile("batch4/course-form.json"), "--entity", "Connection"));
            // The parent is no longer a Course, yet the entity still passes, which confirms the
            // declared rule is not applied.
            var notACourse = Host.Entity("batch4/course-form.json", new { ParentEntityName = "Customer", ParentEntityID = "customer-9" });
            Assert.Equal((0, "VALID"), Run("SaaCourseFormConnect", notACourse, "--entity", "Connection"));
        }

        [Fact]
        public void ConnectionValidatorNeedsTheFileParentOfTheBusinessFileAndNoWishlistConnectionYet()
        {
            Assert.Equal((0, "VALID"), Run("TBVTemplate", Host.SampleFile("batch4/wishlist-file.json"), "--entity", "Connection"));
            // The other business file has neither a parent file with that tag nor a free slot.
            // Both failures are reported under ParentEntityID, in this order.
            var other = Host.Entity("batch4/wishlist-file.json", new { ChildEntityID = "business-file-2" });
            Assert.Equal((1, "ParentEntityID: Business file does not have a corresponding file with tag \"Business-File-Of-File\"\nParentEntityID: Connection already exists"),
                Run("TBVTemplate", other, "--entity", "Connection"));
        }

        [Fact]
        public void EntityFieldValidatorNeedsTheClientAddress()
        {
            Assert.Equal((0, "VALID"), Run("IsAClient", Host.SampleFile("batch4/client.json")));
            // An empty Address is refused, and the message names the tag in parentheses.
            Assert.Equal((1, "Address: Client Address require (IsAClient)"), Run("IsAClient", Host.Entity("batch4/client.json", new { Address = "" })));
        }

        [Fact]
        public void WorkflowFormValidatorReadsTheFormFieldsOfTheFamilySchemaEntity()
        {
            Assert.Equal((0, "VALID"), Run("AppProcessPolicyHoldersRiskActivityTagValidator", Host.SampleFile("batch4/policyholders-risk.json")));
            // A value of 251 characters is refused while the sample's own value passes.
            var tooLong = Host.Entity("batch4/policyholders-risk.json", new { PHRConfirmationSuitabilityUnsuitableValue = new string('x', 251) });
            Assert.Equal((1, "PHRConfirmationSuitabilityUnsuitableValue: Maximum character exceeded."), Run("AppProcessPolicyHoldersRiskActivityTagValidator", tooLong));
        }

        [Fact]
        public void UnsuitableCaseMayBePursued()
        {
            // With 'unsuitable' confirmed, 'To Persue the investment' is accepted, so the case
            // passes instead of blocking the form.
            var pursued = Host.Entity("batch4/policyholders-risk.json", new { PHRSuitabilitySection = "Balanced", PHRSuitabilitySectionAdditionalInfo = "NO", PHRIsSuitabilityConfirmation = "unsuitable", PHRConfirmationSuitability = "To Persue the investment" });
            Assert.Equal((0, "VALID"), Run("SwAppProcessPolicyholdersRiskTagValidator", pursued));
        }

        [Fact]
        public void InheritanceAmountThatIsNoWholeNumberIsRefused()
        {
            // The inheritance amount applies only when
            // IsKYCPolicyholderOneSavingsNatureInheritance is true, and "1500.50" is not a whole
            // number.
            var amount = Host.Entity("batch4/policyholders-risk.json", new { IsKYCPolicyholderOneSavingsNatureInheritance = true, KYCPolicyholderOneInheritanceAmount = "1500.50" });
            // Only the exit code and this one line are checked, because the override may leave
            // other required fields of this form failing as well.
            var (code, output) = Run("SwAppProcessKycPolicyholderTagValidator", amount);
            Assert.Equal(1, code);
            Assert.Contains("KYCPolicyholderOneInheritanceAmount: Validation failed.", output);
        }

        [Fact]
        public void ChosenFundOfATickedGroupNeedsItsValue()
        {
            // A ticked fund needs its matching value. Fund1 with "100" passes, while Fund2 ticked
            // without PChoiceDiversifiedFundValue2 fails on that value field.
            var oneFund = Host.Entity("batch4/policyholders-risk.json", new { COFIsExternal = true, COFIsDiversified = true, PChoiceDiversifiedFund1 = true, PChoiceDiversifiedFundValue1 = "100", PChoiceTheChosenInvestmentStrategy = "Balanced", PCDoesTheInvestment = "Yes" });
            Assert.Equal((0, "VALID"), Run("AppProcessChoiceLuxTagValidator", oneFund));
            var noValue = Host.Entity("batch4/policyholders-risk.json", new { COFIsExternal = true, COFIsDiversified = true, PChoiceDiversifiedFund2 = true, PChoiceTheChosenInvestmentStrategy = "Balanced", PCDoesTheInvestment = "Yes" });
            Assert.Equal((1, "PChoiceDiversifiedFundValue2: Validation failed."), Run("AppProcessChoiceLuxTagValidator", noValue));
        }

        [Fact]
        public void NewsOfGenericCategoryNeedsAStoredNewsChild()
        {
            // Reuses course-form.json only as a connection shape and changes all four ends. news-1
            // is a stored News item, while product-1 is not one, so the second run fails with an
            // empty property name.
            var news = Host.Entity("batch4/course-form.json", new { ParentEntityName = "GenericCategory", ParentEntityID = "category-1", ChildEntityName = "News", ChildEntityID = "news-1" });
            Assert.Equal((0, "VALID"), Run("NewsOfGenericCategory", news, "--entity", "Connection"));
            var product = Host.Entity("batch4/course-form.json", new { ParentEntityName = "GenericCategory", ParentEntityID = "category-1", ChildEntityName = "News", ChildEntityID = "product-1" });
            Assert.Equal((1, ": There is no News for this child id"), Run("NewsOfGenericCategory", product, "--entity", "Connection"));
        }

        [Fact]
        public void DescriptionShorterThanFiveCharactersIsRefused()
        {
            Assert.Equal((0, "VALID"), Run("IsAExternalProduct", Host.SampleFile("batch4/external-product.json")));
            // 'Flat' has 4 characters, one below the minimum of five.
            Assert.Equal((1, "Description: ERR_MSG_MIN_LENGTH_FIVE"), Run("IsAExternalProduct", Host.Entity("batch4/external-product.json", new { Description = "Flat" })));
        }
    }
}
