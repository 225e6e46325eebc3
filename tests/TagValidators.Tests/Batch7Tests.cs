/*
 * Runs this batch's validator tags through the host against its own sample store, with user-1
 * signed in on every call made through the local helper. Tests that must run without a user, or
 * without a store, call the host directly instead. Each failing case copies a sample entity with
 * one or a few fields changed and checks the exact error lines. An empty field name before the
 * colon marks an error not tied to a field.
 */
using System.Linq;
using Xunit;

namespace TagValidators.Tests
{
    // Batch 7 (family DG, Dalsalix.Ecap.GraphQL.TagValidator): the host's own path for its connection, entity-field and
    // workflow-form validators, then the store calls and helper rules this batch uses first.
    public class Batch7Tests
    {
        private static readonly string Store = Host.SampleFile("batch7/store.json");

        private static (int, string) Run(string tag, string entity, params string[] options)
        {
            // The user option is fixed here, so the extra options only add such things as the
            // entity type.
            var (code, output) = Host.Run(new[] { tag, entity, "--store", Store, "--user", "user-1" }.Concat(options).ToArray());
            // Carriage returns are removed so expectations written with plain newlines match the
            // output.
            return (code, output.Replace("\r", ""));
        }

        [Fact]
        public void ConnectionValidatorNeedsTheStoredMeasureParentAndFileChild()
        {
            Assert.Equal((0, "VALID"), Run("FileOfMeasure", Host.SampleFile("batch7/file-of-measure.json")));
            // Changing only the child, then only the parent, to ids absent from the store shows
            // that each end is looked up and named separately in the message.
            Assert.Equal((1, ": There is no File for this child id(File-Of-Measure)"),
                Run("FileOfMeasure", Host.Entity("batch7/file-of-measure.json", new { ChildEntityID = "file-9" })));
            Assert.Equal((1, ": There is no Measure for this parent id(File-Of-Measure)"),
                Run("FileOfMeasure", Host.Entity("batch7/file-of-measure.json", new { ParentEntityID = "measure-9" })));
        }

        [Fact]
        public void ConnectionValidatorRefusesWithoutSignedInUserOfTheSecurityContextProvider()
        {
            // Calls the host directly so that no user option is passed; the store is still given,
            // so the refusal comes from the absent user alone.
            Assert.Equal((1, "ChildEntityID: You are not LoggedIn user"),
                Host.Run("FileOfMeasure", Host.SampleFile("batch7/file-of-measure.json"), "--store", Store));
        }

        [Fact]
        public void EntityFieldValidatorFindsTheParentFieldOfWorkThroughGetItems()
        {
            Assert.Equal((0, "VALID"), Run("IsACriteriaTagValidator", Host.SampleFile("batch7/criteria.json")));
            // A parent of fow-1 passes while fow-9 fails, so the parent must match an item the
            // store holds.
            Assert.Equal((0, "VALID"), Run("IsACriteriaTagValidator", Host.Entity("batch7/criteria.json", new { Parent = "fow-1" })));
            Assert.Equal((1, "Parent: NOT_VALID_PARENT"), Run("IsACriteriaTagValidator", Host.Entity("batch7/criteria.json", new { Parent = "fow-9" })));
            Assert.Equal((1, "Title: TITLE_REQUIRED"), Run("IsACriteriaTagValidator", Host.Entity("batch7/criteria.json", new { Title = "" })));
        }

        [Fact]
        public void WorkflowFormValidatorReadsTheFieldsOfTheSchemaEntity()
        {
            // Runs with neither store nor user, so this form validator works only from the
            // entity's own fields.
            Assert.Equal((0, "VALID"), Host.Run("AppFormAnnexIIActivityTagValidator", Host.SampleFile("batch7/annex-ii.json")));
            // A name of 251 characters is refused with the maximum-length message.
            var tooLong = Host.Entity("batch7/annex-ii.json", new { AnnexIIinsuredPersonName = new string('x', 251) });
            Assert.Equal((1, "AnnexIIinsuredPersonName: Maximum character exceeded."), Host.Run("AppFormAnnexIIActivityTagValidator", tooLong));
        }

        [Fact]
        public void TagOfSOLTEDEXProductNeedsAStoredTagNotYetConnected()
        {
            var connection = Host.SampleFile("batch7/tag-of-soltedex-product.json");
            // Passed as a Connection entity, the stored tag is accepted as the child.
            Assert.Equal((0, "VALID"), Run("TagOfSOLTEDEXProduct", connection, "--entity", "Connection"));
            Assert.Equal((1, ": CHILD_DOES_NOT_EXIST"),
                Run("TagOfSOLTEDEXProduct", Host.Entity("batch7/tag-of-soltedex-product.json", new { ChildEntityID = "tag-9" }), "--entity", "Connection"));
        }

        [Fact]
        public void RepositoryGetItemFindsAnotherLeanCardOfTheSameActivity()
        {
            Assert.Equal((0, "VALID"), Run("IsValidLeanCard", Host.SampleFile("batch7/lean-card.json")));
            // Setting ActivityId to activity-1 makes this card collide with a card already stored
            // for that activity.
            Assert.Equal((1, ": This leancard already exist"), Run("IsValidLeanCard", Host.Entity("batch7/lean-card.json", new { ActivityId = "activity-1" })));
        }

        [Fact]
        public void RepositoryGetFullItemByPropertyNameFindsTheTakenSalesPartnerNumber()
        {
            Assert.Equal((0, "VALID"), Run("GCSalesPartner", Host.SampleFile("batch7/sales-partner.json"), "--entity", "SalesPartnerCompany"));
            // SP-100 is a sales partner number the store already holds, so the creation is
            // refused.
            Assert.Equal((1, ": Validation Failed : Sales Partner NR Doesn't Map With Item Id OR Duplicate Sales Partner NR. Cannot Create A Sales Partner"),
                Run("GCSalesPartner", Host.Entity("batch7/sales-partner.json", new { SalesPartnerNr = "SP-100" }), "--entity", "SalesPartnerCompany"));
        }

        [Fact]
        public void DataValidationHelperChecksTheAnswerAgainstTheRiskProfileQuestion()
        {
            Assert.Equal((0, "VALID"), Run("IsASurveyAnswer", Host.SampleFile("batch7/survey-answer.json")));
            // An answer key that does not fit the stored question is refused.
            var answer = Host.Entity("batch7/survey-answer.json", new { Answer = new[] { "QUES_ONE_KEY_TWO" } });
            Assert.Equal((1, "Answer: ERR_MSG_INVALID_ANSWER"), Run("IsASurveyAnswer", answer));
        }

        [Fact]
        public void ValidatorHelpersCheckNullableIntAndLongValues()
        {
            Assert.Equal((0, "VALID"), Run("IsAAdvisorPlanning", Host.SampleFile("batch7/advisor-planning.json")));
            // 123456789 has nine digits against an eight-digit cap, and -5 breaks the
            // positive-number rule; both errors are reported, in the order shown.
            var planning = Host.Entity("batch7/advisor-planning.json", new { IntroductoryMeetings = 123456789, ServiceMeeting = -5 });
            Assert.Equal((1, "IntroductoryMeetings: ERR_MSG_MAXIMUM_VALUE_EIGHT_DIGIT\nServiceMeeting: ERR_MSG_POSITIVE_NUMBER"), Run("IsAAdvisorPlanning", planning));
        }

        [Fact]
        public void ValidatorHelpersCheckNullableDoubleValuesAndLongNotes()
        {
            Assert.Equal((0, "VALID"), Run("IsAOtherContract", Host.SampleFile("batch7/other-contract.json")));
            // -1 is below zero, 12345678901 has eleven digits against a ten-digit cap, and a
            // 1001-character note is one over the thousand limit.
            var contract = Host.Entity("batch7/other-contract.json", new { TotalPayment = -1, InstallmentAmount = 12345678901, Note = new string('n', 1001) });
            Assert.Equal((1, "TotalPayment: ERR_MSG_MINIMUM_VALUE_ZERO\nInstallmentAmount: ERR_MSG_MAXIMUM_VALUE_TEN_DIGIT\nNote: ERR_MSG_MAX_LENGTH_ONE_THOUSAND"),
                Run("IsAOtherContract", contract));
        }

        [Fact]
        public void ValidatorHelpersCheckPositiveUnitAndDescriptionOfThreeHundred()
        {
            Assert.Equal((0, "VALID"), Run("IsABusinessOppurtunity", Host.SampleFile("batch7/business-opportunity.json")));
            // -1 fails the unit rule and a 301-character description is one over three hundred.
            var opportunity = Host.Entity("batch7/business-opportunity.json", new { Unit = -1, Description = new string('d', 301) });
            Assert.Equal((1, "Unit: ERR_MSG_NEGETIVE_INT\nDescription: ERR_MSG_MAX_LENGTH_THREE_HUNDRED"), Run("IsABusinessOppurtunity", opportunity));
        }

        [Fact]
        public void ValidatorHelpersCheckTheHotelTextLengthsAndPrices()
        {
            // Each top-level property in the changes replaces the whole nested object, so every
            // nested field is restated, not just the ones under test.
            var hotel = Host.Entity("batch7/hotel.json", new
            {
                BasicInformation = new { Name = new string('n', 41), Description = "By the old town", Type = "City" },
                Information = new { MinimumPrice = 120, MaximumPrice = 12345678901 },
                ContactInformation = new { Email = "", Website = "https://hotel.ch" },
            });
            // Even with user-1 signed in, this validator reports an authentication error first and
            // then still checks the fields: a 41-character name, an eleven-digit maximum price and
            // an empty email all get the same character-limit message.
            Assert.Equal((1, ": You are not a authenticate user.\nBasicInformation.Name: Number of character limit exceeded.\n"
                + "Information.MaximumPrice: Number of character limit exceeded.\nContactInformation.Email: Number of character limit exceeded."),
                Run("IsAHotel", hotel));
        }

        [Fact]
        public void ValidatorHelpersCheckATitleOfTwoHundred()
        {
            Assert.Equal((0, "VALID"), Run("IsAnIDMCalendarEvent", Host.SampleFile("batch7/idm-calendar-event.json")));
            // 201 characters is one over the two-hundred limit.
            var calendarEvent = Host.Entity("batch7/idm-calendar-event.json", new { Title = new string('t', 201) });
            Assert.Equal((1, "Title: ERR_MSG_CHAR_EXCEED"), Run("IsAnIDMCalendarEvent", calendarEvent));
        }
    }
}
