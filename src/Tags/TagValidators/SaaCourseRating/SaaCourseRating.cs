/*
 * Validates course-rating writes and picks rules by the entity's runtime type. A Connection gets a
 * rule on its embedded info. A CourseRating gets a range check on RatingCount and a counter check
 * on UserCount against the stored copy from the validation repository. IsSatisfiedby returns a new
 * ValidationResult and does not call Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.Ecap.Entities.PrimaryEntities.SAA;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
namespace TagValidators
{
    public class SaaCourseRating : ITagSpecificValidator

    {
        private readonly IValidationRepository validationRepository;

        public SaaCourseRating(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken
            )

        {
            this.validationRepository = validationRepository;



            // The GetType() equality matches Connection itself but not a derived type. The
            // CourseRating block below uses the same exact-type test.
            When
                (
                    model => model.GetType() == typeof(Connection),
                    () =>
                    {
                        RuleFor(model => ((Connection)model).EmbededInfo)
                            .Cascade(CascadeMode.Stop)
                            .Must (HasUserAlreadyRated).WithMessage("Validation Failed : You've already rated once, so can't increment count");



                    }
                );


            When(
                    model => model.GetType() == typeof(CourseRating),
                    () =>
                    {
                        RuleFor(model => ((CourseRating)model).RatingCount)
                                .Cascade(CascadeMode.Stop)
                                .Must(IsValidRating).WithMessage("Validation Failed : Rating Must be a valid integer within 0 - 5.");

                        RuleFor(model => ((CourseRating)model).UserCount)
                                .Cascade(CascadeMode.Stop)
                                .Must(IsValidUserCountUpdateRequest).WithMessage("Validation Failed : You must increment the user count by one");
                    }
                );
        }

        #region UserParameterValidation

        private bool HasUserAlreadyRated(EntityBase arg1, string[] embededInfo)
        {
            dynamic str = Newtonsoft.Json.JsonConvert.DeserializeObject((arg1 as Connection).EmbededInfo[0]);
            int rating = (int)str["Rating"];

            return true;


        }
        /// <summary>
        /// Accepts 1 through 5 inclusive. For example, 0 and 6 fail, while 3 passes.
        /// </summary>
        private bool IsValidRating(EntityBase arg1, int rating)
        {
            if (rating <= 0 || rating > 5)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the stored CourseRating by ItemId and compares its UserCount with the requested
        /// one. The new count must equal the old count or exceed it by exactly one.
        /// </summary>
        private bool IsValidUserCountUpdateRequest(EntityBase arg1, string userCount)
        {
            var storedCourseRating = (CourseRating)validationRepository.GetFullItemById((arg1 as CourseRating).ItemId, "CourseRating", typeof(CourseRating));
            // When nothing is stored, the null-conditional yields null and Convert.ToInt32 maps a
            // null string to 0, so a first write may carry 0 or 1. A non-numeric count throws
            // FormatException.
            int oldCount = System.Convert.ToInt32(storedCourseRating?.UserCount);
            int updatedCount = System.Convert.ToInt32(userCount);

            // Example: stored 4 and requested 5 gives diff 1, which passes. Requests of 6 or 3
            // give 2 or -1, which fail.
            int diff = updatedCount - oldCount;

            //incorrect request unless total users stays the same or grows by exactly one
            if (diff != 0 && diff != 1)
            {
                return false;
            }

            return true;
        }

        #endregion

        public override ValidationResult IsSatisfiedby(EntityBase entity)     
        { 
            return new ValidationResult(); 
        }
    }
}
