/*
 * Runs each validator tag through the host against one shared store file and checks the pair of
 * exit code and output text it returns. An exit code of 0 with VALID means the entity was
 * accepted, and 1 with a field-prefixed message means it was refused. The Run helper fixes the
 * store and signed-in user arguments, so each test only picks the tag, the entity file and any
 * extra options such as the entity kind.
 */
using System.Linq;
using Xunit;

namespace TagValidators.Tests
{
    // Batch 5 (family S): the host's own path for its connection, entity-field and workflow-form validators, then the
    // repository calls and helper rules this batch uses first.
    public class Batch5Tests
    {
        private static readonly string Store = Host.SampleFile("batch5/store.json");

        /// <summary>
        /// Builds the arguments in the order tag, entity, store, user, then the extra options.
        /// Carriage returns are stripped so that the expected text matches whatever line endings
        /// the host writes.
        /// </summary>
        private static (int, string) Run(string tag, string entity, string user = "user-5", params string[] options)
        {
            var (code, output) = Host.Run(new[] { tag, entity, "--store", Store, "--user", user }.Concat(options).ToArray());
            return (code, output.Replace("\r", ""));
        }

        [Fact]
        public void OneUserIsConnectedWithOnePersonOnly()
        {
            const string OneToOne = "ChildEntityID: One user should be connected with one person with tag \"Person-For-User\"";
            Assert.Equal((0, "VALID"), Run("PersonForUserTagValidator", Host.SampleFile("batch5/person-for-user.json"), "user-5", "--entity", "Connection"));
            // person-6 has a User parent already (HasAParent); user-6 has a Person child already (GetChildren).
            var personWithUser = Host.Entity("batch5/person-for-user.json", new { ChildEntityID = "person-6" });
            Assert.Equal((1, OneToOne), Run("PersonForUserTagValidator", personWithUser, "user-5", "--entity", "Connection"));
            // Here user-6 is both the parent and the signed-in user, so the refusal comes from
            // that user already having a Person child.
            var userWithPerson = Host.Entity("batch5/person-for-user.json", new { ParentEntityID = "user-6", ChildEntityID = "person-8" });
            Assert.Equal((1, OneToOne), Run("PersonForUserTagValidator", userWithPerson, "user-6", "--entity", "Connection"));
        }

        [Fact]
        public void OnlyTheCreatorOfTheContentSharesIt()
        {
            var share = Host.Entity("batch5/person-for-user.json", new { ParentEntityName = "Post", ParentEntityID = "post-5" });
            Assert.Equal((0, "VALID"), Run("IsASocialShareContent", share, "user-5", "--entity", "Connection"));
            // The same share passes for user-5 and fails for user-6, so only the signed-in user
            // changes the outcome.
            Assert.Equal((1, "ParentEntityID: You can not share it"), Run("IsASocialShareContent", share, "user-6", "--entity", "Connection"));
        }

        [Fact]
        public void EntityFieldValidatorNeedsTheManufacturerPlaceType()
        {
            Assert.Equal((0, "VALID"), Run("IsAManufacturer", Host.SampleFile("batch5/manufacturer.json")));
            // An empty PlaceTypeKey alone is enough to fail, and the message ends with the tag
            // name in brackets.
            Assert.Equal((1, "PlaceTypeKey: Manufacturer place type require (IsAManufacturer)"),
                Run("IsAManufacturer", Host.Entity("batch5/manufacturer.json", new { PlaceTypeKey = "" })));
        }

        [Fact]
        public void FatcaFormAcceptsEveryForm()
        {
            // Its list of checked fields is empty: no field is required or limited in length.
            Assert.Equal((0, "VALID"), Run("FATCAActivityTagValidator", Host.SampleFile("batch5/fatca.json")));
            // Pairs an empty status with a 300-character GIIN, so that a required check and a
            // length check would both be exercised in one call.
            var emptyAndLong = Host.Entity("batch5/fatca.json", new { FATCAStatus = "", FATCAGiin = new string('9', 300) });
            Assert.Equal((0, "VALID"), Run("FATCAActivityTagValidator", emptyAndLong));
        }

        [Fact]
        public void NegativePaymentIsRefused()
        {
            Assert.Equal((0, "VALID"), Run("IsAExternalInvestment", Host.SampleFile("batch5/external-investment.json")));
            // Minus five lies below the minimum of one, and the message key comes back as is after
            // the field name.
            Assert.Equal((1, "Payment: ERR_MSG_MINIMUM_VALUE_ONE"),
                Run("IsAExternalInvestment", Host.Entity("batch5/external-investment.json", new { Payment = -5 })));
        }
    }
}
