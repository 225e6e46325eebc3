/*
 * Validates course rating data with FluentValidation rules picked by the model's runtime type. The
 * constructor registers either the Connection rule or the CourseRating rules under conditions.
 * Their Must predicates run during validation. A connection's embedded JSON is read for an
 * existing rating. A course rating must lie between 1 and 5. Its user count may stay equal to, or
 * rise by one over, the stored item fetched through the validation repository. IsSatisfiedby
 * returns an empty result.
 */
using Newtonsoft.Json;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SAA;
using Selise.Ecap.Entity.ManipulatedFields;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using System;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.MetaData;
using FluentValidation;

namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class SaaCourseRating : ITagSpecificValidator
    {
        #region Fields

        readonly SecurityContext siteToken;
        readonly ISimpleLogger ecapLogger;
        readonly IValidationRepository validationRepository;

        #endregion

        #region Properties

        /// <summary>
        /// Set as a side effect of the Connection rule, so it holds the outcome of the last
        /// connection this instance validated, not a per-call value.
        /// </summary>
        bool HasUserAlreadyRated { get; set; }
        #endregion

        #region Constructor

        public SaaCourseRating(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            // The type test uses exact equality, so a subclass of Connection or CourseRating
            // matches neither condition and gets no rules.
            this.When(model => model.GetType() == typeof(Connection), () =>
            {
                ValidateConnection();
            });

            this.When(model => model.GetType() == typeof(CourseRating), () =>
            {
                ValidateCourseRating();
            });
        }

        private bool hasUserAlreadyRated(EntityBase arg1,string[] embededInfo)
        {
            var connection = arg1 as Connection;
            // Expects EmbededInfo to hold at least one element whose JSON has a numeric Rating;
            // with {"Rating":3} the flag becomes true, with 0 it becomes false.
            var parsedEmbededInfo = JsonConvert.DeserializeObject<dynamic>(connection.EmbededInfo[0]);

            HasUserAlreadyRated = (int)parsedEmbededInfo["Rating"] > 0;
            return true;
        }

        private bool isValidRating(EntityBase arg1, int rating)
        {
            // Accepts 1 through 5 inclusive; 0 and negative values fail.
            return (rating>0 && rating <=5) ?  true :false;
        }

        private bool isValidUserCountUpdateRequest(EntityBase arg1, string userCount)
        {
            var courseRatingEntity = arg1 as CourseRating;
            // Looks up the stored item by the incoming ItemId; if none is found, the
            // null-conditional gives null and Convert.ToInt32 turns it into 0.
            var storedCourseRating = (CourseRating)validationRepository.GetFullItemById(courseRatingEntity.ItemId, "CourseRating", typeof(CourseRating));

            int existingRatingCount = Convert.ToInt32(storedCourseRating?.UserCount);
            int requestedUserCount = Convert.ToInt32(userCount);

            // With a stored count of 7, a request of "7" or "8" passes, while "6" or "9" fails.
            return (requestedUserCount - existingRatingCount) == 0 || (requestedUserCount - existingRatingCount) == 1 ? true : false;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new FluentValidation.Results.ValidationResult();
        }


        #endregion

        #region Helper Methods

        private void ValidateConnection()
        {
            RuleFor(model => ((Connection)model).EmbededInfo)
               .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(hasUserAlreadyRated)
                .WithMessage("Validation Failed : You've already rated once, so can't increment count");
        }


        private void ValidateCourseRating()
        {
            RuleFor(model => ((CourseRating)model).RatingCount)
               .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(isValidRating)
                .WithMessage("Validation Failed : Rating Must be a valid integer within 0 - 5.");

            RuleFor(model => ((CourseRating)model).UserCount)
               .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(isValidUserCountUpdateRequest)
                .WithMessage("Validation Failed : You must increment the user count by one");

        }

        #endregion

    }
}
