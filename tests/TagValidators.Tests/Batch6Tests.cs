/*
 * Runs each validator tag of this batch through the host's entry method against one sample store,
 * and checks the exit code together with the printed output. A passing entity gives code 0 with
 * VALID. A failing one gives code 1 and one line per error: the field name, a colon and the
 * message, with an empty field name when the error belongs to no field. Failing cases start from a
 * sample entity and change or remove fields in a temporary copy, so each test pairs an accepted
 * sample with the change that breaks it.
 */
using System.Linq;
using Xunit;

namespace TagValidators.Tests
{
    // Batch 6 (family SG): connection, entity-field and workflow-form validators through the host, and the repository
    // calls and helper rules this batch uses first.
    public class Batch6Tests
    {
        /// <summary>
        /// Resolved once for the class; every run hands this file to the host as the store, so
        /// repository lookups in the validators see only the items it holds.
        /// </summary>
        private static readonly string Store = Host.SampleFile("batch6/store.json");

        /// <summary>
        /// Builds the argument list as tag, entity path, the store option, then any extra options
        /// such as the signed-in user or the entity type, and returns the exit code with the
        /// output.
        /// </summary>
        private static (int, string) Run(string tag, string entity, params string[] options)
        {
            var (code, output) = Host.Run(new[] { tag, entity, "--store", Store }.Concat(options).ToArray());
            // Carriage returns are stripped so that expected multi-line messages written with
            // plain newlines match on every platform.
            return (code, output.Replace("\r", ""));
        }

        private static string Sample(string name) => Host.SampleFile("batch6/" + name);

        [Fact]
        public void ConnectionValidatorAcceptsAStoredParentAndChild()
        {
            // With user-1 signed in and both ends of the connection present in the store, the
            // validator accepts.
            Assert.Equal((0, "VALID"), Run("EventForMeasure", Sample("event-for-measure.json"), "--user", "user-1"));
        }

        [Fact]
        public void ConnectionValidatorRefusesAMissingParent()
        {
            // Pointing the parent at an id the store does not hold gives an error with an empty
            // field name.
            var missing = Host.Entity("batch6/event-for-measure.json", new { ParentEntityID = "event-9" });
            Assert.Equal((1, ": There is no Event for this parent id(Event-For-Measure)"), Run("EventForMeasure", missing, "--user", "user-1"));
        }

        [Fact]
        public void ConnectionValidatorRefusesWithoutSignedInUser()
        {
            // Leaving out the user option is by itself enough for a refusal, and that refusal is
            // reported against ChildEntityID.
            Assert.Equal((1, "ChildEntityID: You are not LoggedIn user"), Run("EventForMeasure", Sample("event-for-measure.json")));
        }

        [Fact]
        public void EntityFieldValidatorLooksUpStoredPersonsByEmail()
        {
            Assert.Equal((0, "VALID"), Run("IsAEmailSharePerson", Sample("person.json"), "--user", "user-1"));
            // Switching to an email that a stored person already has makes the lookup find a
            // match, which is refused as a duplicate.
            var taken = Host.Entity("batch6/person.json", new { Email = "taken@example.com" });
            Assert.Equal((1, "Email: Person already exsists with the email."), Run("IsAEmailSharePerson", taken, "--user", "user-1"));
        }

        [Fact]
        public void EntityFieldValidatorBuildingItsRuleByReflectionReadsTheTitle()
        {
            Assert.Equal((0, "VALID"), Run("IsWELVENIACarrier", Sample("product.json"), "--entity", "Product", "--user", "user-1"));
            // The same sample fails only because no user is given, and the refusal is reported
            // against Title.
            Assert.Equal((1, "Title: You are not LoggedIn user"), Run("IsWELVENIACarrier", Sample("product.json"), "--entity", "Product"));
        }

        [Fact]
        public void EntityFieldValidatorRequiresTheEmail()
        {
            // An empty string is treated as a missing email and gives the required-field message
            // key.
            var empty = Host.Entity("batch6/person.json", new { Email = "" });
            Assert.Equal((1, "Email: ERR_MSG_REQUIRED"), Run("IsAEmailSharePerson", empty, "--user", "user-1"));
        }

        [Fact]
        public void WorkflowFormValidatorReadsTheFormFields()
        {
            Assert.Equal((0, "VALID"), Run("SwIrrevocableBeneficiaryTagValidator", Sample("irrevocable-beneficiary.json")));
            // The null change removes AddSecondIrrevocableBeneficiary from the copy and the empty
            // identification fails too; both errors come back in the order shown.
            var failing = Host.Entity("batch6/irrevocable-beneficiary.json", new { AddSecondIrrevocableBeneficiary = (string)null, IrrevocableFirstBeneficiaryBusinessIdentification = "" });
            Assert.Equal((1, "IrrevocableFirstBeneficiaryBusinessIdentification: Validation failed.\nAddSecondIrrevocableBeneficiary: Validation failed."),
                Run("SwIrrevocableBeneficiaryTagValidator", failing));
        }

        [Fact]
        public void StoredItemIsFoundByPropertyValue()
        {
            Assert.Equal((0, "VALID"), Run("IsValidWareHouseSiteResponsiblePerson", Sample("warehouse-responsible-person.json")));
            var taken = Host.Entity("batch6/warehouse-responsible-person.json", new { Email = "keeper@example.com" });
            Assert.Equal((1, ": E-mail already exists."), Run("IsValidWareHouseSiteResponsiblePerson", taken));
        }

        [Fact]
        public void StoredItemIsFoundByIdWithoutItsType()
        {
            Assert.Equal((0, "VALID"), Run("IsValidComment", Sample("comment.json"), "--user", "user-1"));
            // Two different users pass while user-2 below is refused, so the outcome depends on
            // the signed-in user and what the store holds for the commented item.
            Assert.Equal((0, "VALID"), Run("IsValidComment", Sample("comment.json"), "--user", "user-3"));
            Assert.Equal((1, "EntityItemId: You don't have permission to comment on the event."),
                Run("IsValidComment", Sample("comment.json"), "--user", "user-2"));
            // With no user at all, the sign-in error on ItemId comes first and the permission
            // error still follows, so checking goes on after the first failure.
            Assert.Equal((1, "ItemId: You are not LoggedIn user.\nEntityItemId: You don't have permission to comment on the event."),
                Run("IsValidComment", Sample("comment.json")));
        }

        [Fact]
        public void ValidatorAskingForAnILoggerIsBuilt()
        {
            Assert.Equal((0, "VALID"), Run("IsValidDraftedShipment", Sample("drafted-shipment.json"), "--user", "user-1"));
            // An empty array is refused with the same message as a missing tag list.
            var untagged = Host.Entity("batch6/drafted-shipment.json", new { Tags = new string[0] });
            Assert.Equal((1, "Tags: Tags can not be empty or null"), Run("IsValidDraftedShipment", untagged, "--user", "user-1"));
        }

        [Fact]
        public void PartialConnectionValidatorChecksItsChild()
        {
            // The entity type is given as Connection here, and a child found in the store passes.
            Assert.Equal((0, "VALID"), Run("FinEcapBankOfUser", Sample("fin-ecap-bank-of-user.json"), "--user", "user-1", "--entity", "Connection"));
            var missing = Host.Entity("batch6/fin-ecap-bank-of-user.json", new { ChildEntityID = "bank-9" });
            Assert.Equal((1, ": CHILD_DOES_NOT_EXIST"), Run("FinEcapBankOfUser", missing, "--user", "user-1", "--entity", "Connection"));
        }

        [Fact]
        public void ConnectionToAMissingOrganizationIsRefused()
        {
            Assert.Equal((0, "VALID"), Run("PersonOfOrganization", Sample("person-of-organization.json"), "--user", "user-1", "--entity", "Connection"));
            var missing = Host.Entity("batch6/person-of-organization.json", new { ChildEntityID = "organization-9" });
            Assert.Equal((1, ": There is no organization for this child id"), Run("PersonOfOrganization", missing, "--user", "user-1", "--entity", "Connection"));
        }

        [Fact]
        public void ActivityLogNeedsItsTypeAndAnIsoDate()
        {
            Assert.Equal((0, "VALID"), Run("IsAnActivityLog", Sample("activity-log.json"), "--user", "user-1"));
            // A day-first local date string is refused; the sample's own date is accepted as ISO.
            var local = Host.Entity("batch6/activity-log.json", new { DateCreated = "05.01.2024 10:00" });
            Assert.Equal((1, "DateCreated: Date Created must be in ISO format"), Run("IsAnActivityLog", local, "--user", "user-1"));
            // Removing TypeField from the copy produces the required-field error.
            var untyped = Host.Entity("batch6/activity-log.json", new { TypeField = (string)null });
            Assert.Equal((1, "TypeField: Type Field is required"), Run("IsAnActivityLog", untyped, "--user", "user-1"));
        }

        [Fact]
        public void ContactPersonIsUpdatedOnlyByItsCreator()
        {
            // The same contact passes for user-9 and is refused for user-1, so the check turns on
            // which user is signed in.
            Assert.Equal((0, "VALID"), Run("IsAContactPerson", Sample("contact-person.json"), "--user", "user-9"));
            Assert.Equal((1, ": It's either not a valid add or update contact model or you don't have enough permission (IsAContactPerson)"),
                Run("IsAContactPerson", Sample("contact-person.json"), "--user", "user-1"));
        }

        [Fact]
        public void TaskTakesAtMostTenTags()
        {
            Assert.Equal((0, "VALID"), Run("IsASnTask", Sample("sn-task.json"), "--user", "user-1"));
            // Eleven entries is one over the limit of ten.
            var many = Host.Entity("batch6/sn-task.json", new { TaskTags = new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11" } });
            Assert.Equal((1, "TaskTags: ERR_MSG_STRING_ARRAY_LENGTH_TEN"), Run("IsASnTask", many, "--user", "user-1"));
        }

        [Fact]
        public void AmountTakesAtMostTenDigits()
        {
            Assert.Equal((0, "VALID"), Run("IsASnMotivationalFactor", Sample("motivational-factor.json"), "--user", "user-1"));
            // 12345678901 has eleven digits, one more than the ten allowed.
            var large = Host.Entity("batch6/motivational-factor.json", new { ValueOfMoney = 12345678901 });
            Assert.Equal((1, "ValueOfMoney: ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT"), Run("IsASnMotivationalFactor", large, "--user", "user-1"));
        }
    }
}
