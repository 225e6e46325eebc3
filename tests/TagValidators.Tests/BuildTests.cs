/*
 * Drives the host directly with explicit argument lists for connection, entity-field and
 * workflow-form validators, and for an unknown tag, checking the exit code and output pair.
 * Whether --store and --user are passed decides which refusal appears. Leaving out the user gives
 * a login error, and leaving out the store makes both ends of the connection unknown. Exit code 2
 * is kept for a tag that has no validator.
 */
using Xunit;

namespace TagValidators.Tests
{
    // Batch 1 (family D): the host's own path for a connection, an entity-field and a workflow-form validator.
    public class BuildTests
    {
        /// <summary>
        /// The default store file, whose contents decide which connections already exist, which
        /// slots are taken and which persons and scenes are known.
        /// </summary>
        private static readonly string Store = Host.SampleFile("store.json");

        [Fact]
        public void ConnectionValidatorAcceptsAConnectionWhoseParentAndChildAreStored()
        {
            Assert.Equal((0, "VALID"), Host.Run("PersonOfShipment", Host.SampleFile("person-of-shipment.json"), "--store", Store, "--user", "user-1"));
        }

        [Fact]
        public void ConnectionValidatorRefusesWithoutSignedInUser()
        {
            Assert.Equal((1, "ChildEntityID: You are not LoggedIn user"), Host.Run("PersonOfShipment", Host.SampleFile("person-of-shipment.json"), "--store", Store));
        }

        [Fact]
        public void ConnectionValidatorRefusesWhenParentAndChildAreNotStored()
        {
            // With no store, both the parent check and the child check report, one line each, with
            // an empty field name before the colon. Because the output spans two lines, it is
            // compared only after carriage returns are removed.
            var (code, output) = Host.Run("PersonOfShipment", Host.SampleFile("person-of-shipment.json"), "--user", "user-1");
            Assert.Equal(1, code);
            Assert.Equal(": There is no Person for this parent id(Person-Of-Shipment)\n: There is no Shipment for this child id(Person-Of-Shipment)", output.Replace("\r", ""));
        }

        [Fact]
        public void ConnectionAlreadyStoredIsRefused()
        {
            // The sample that PersonOfShipment accepts is refused here because that connection is
            // already in the store, so the two tags judge one entity differently.
            Assert.Equal((1, "ParentEntityID: Connection already exists"),
                Host.Run("ConnectionTagValidator", Host.SampleFile("person-of-shipment.json"), "--store", Store, "--user", "user-1", "--entity", "Connection"));
        }

        [Fact]
        public void EntityFieldValidatorAcceptsAFreeSlotAndRefusesATakenOne()
        {
            Assert.Equal((0, "VALID"), Host.Run("IsValidShipment", Host.SampleFile("shipment.json"), "--store", Store, "--user", "user-1"));
            // The slot 09:00-10:00 is taken in this store. The slot 04:00-14:00 fully encloses a
            // taken range, so it is also refused even though its times are not equal to the taken
            // ones.
            var taken = Host.Entity("shipment.json", new { Slot = new[] { "09:00-10:00" } });
            Assert.Equal((1, ": Selected slot not available"), Host.Run("IsValidShipment", taken, "--store", Store, "--user", "user-1"));
            var enclosing = Host.Entity("shipment.json", new { Slot = new[] { "04:00-14:00" } });
            Assert.Equal((1, ": Selected slot not available"), Host.Run("IsValidShipment", enclosing, "--store", Store, "--user", "user-1"));
            // A site id that is not a Guid is reported with the empty-Guid message, so text that
            // is not a Guid and the empty Guid end the same way.
            var noSite = Host.Entity("shipment.json", new { SiteId = "north-site" });
            Assert.Equal((1, "SiteId: Site Id should not be empty Guid"), Host.Run("IsValidShipment", noSite, "--store", Store, "--user", "user-1"));
        }

        [Fact]
        public void WorkflowFormValidatorReadsTheFormFieldsOfTheSchemaEntity()
        {
            Assert.Equal((0, "VALID"), Host.Run("AppProcessPolicyholderEstimatedLegalLuxTagValidator", Host.SampleFile("estimated-legal-lux.json")));
            // A null turnover fails with the generic message, while nested objects and arrays in
            // other fields still pass, so only the listed form fields are checked.
            var empty = Host.Entity("estimated-legal-lux.json", new { CompanyActivityTurnover = (string)null });
            Assert.Equal((1, "CompanyActivityTurnover: Validation failed."), Host.Run("AppProcessPolicyholderEstimatedLegalLuxTagValidator", empty));
            var nested = Host.Entity("estimated-legal-lux.json", new { Address = new { Town = "Luxembourg" }, Funds = new[] { new { Name = "Bonds" } } });
            Assert.Equal((0, "VALID"), Host.Run("AppProcessPolicyholderEstimatedLegalLuxTagValidator", nested));
        }

        [Fact]
        public void VerdictIsConnectedToAStoredPersonOrScene()
        {
            var ofPerson = Host.Entity("person-of-shipment.json", new { ParentEntityName = "Person", ParentEntityID = "6a1c0b9e-0b51-4c57-9d7e-2d3c1f0a0001", ChildEntityName = "Verdict", ChildEntityID = "verdict-1" });
            Assert.Equal((0, "VALID"), Host.Run("IsValidVerdictOfPerson", ofPerson, "--store", Store, "--entity", "Connection"));
            var ofScene = Host.Entity("person-of-shipment.json", new { ParentEntityName = "Scene", ParentEntityID = "scene-1", ChildEntityName = "Verdict", ChildEntityID = "verdict-1" });
            Assert.Equal((0, "VALID"), Host.Run("IsValidVerdictOfScene", ofScene, "--store", Store, "--entity", "Connection"));
            // Reusing the scene's own id as the child means the child is not a stored verdict,
            // which the validator reports as an invalid child.
            var notAVerdict = Host.Entity("person-of-shipment.json", new { ParentEntityName = "Scene", ParentEntityID = "scene-1", ChildEntityName = "Verdict", ChildEntityID = "scene-1" });
            Assert.Equal((1, "ChildEntityID: Invalid Child"), Host.Run("IsValidVerdictOfScene", notAVerdict, "--store", Store, "--entity", "Connection"));
        }

        [Fact]
        public void UnknownTagExitsTwo()
        {
            // The tag alone decides this outcome, since the call passes neither a store nor a
            // user.
            Assert.Equal((2, "error: no validator for tag 'NoSuchTag'"), Host.Run("NoSuchTag", Host.SampleFile("person-of-shipment.json")));
        }
    }
}
