/*
 * Validates a Person before a tag is applied. Its ItemId must be a present, well-formed guid, a
 * Person with that id must exist in the repository, the security context must carry a user id, and
 * Tags must be a string array without the "Is-A-Customer" tag. Rules are declared once in the
 * constructor, and FluentValidation runs them when IsSatisfiedby calls Validate. Each RuleFor
 * chain stops at its first failing check, but chains are independent, so a malformed ItemId does
 * not stop the existence lookup from running.
 */
using FluentValidation;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Entity;
using System;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    class IsADisabledCustomer : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsADisabledCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
		
			// The rule set applies only when the runtime type is exactly Person; an instance of a
			// subclass is checked by no rule at all.
			When(model => model.GetType() == typeof(Person), () =>
            {
                RuleFor(model => model.ItemId)
					.Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("Must be provided")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("Must be a guid string")
                    ;

                // Validates the whole model so ItemExist can read its ItemId and query the
                // repository by the entity name "Person".
                RuleFor(model => model)
					.Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ItemExist).WithMessage("Person with the ItemId must exist")
                    ;

                // Uses the Must overload that also receives the root model, though the check reads
                // neither it nor the id.
                RuleFor(model => model.ItemId)
					.Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not logged in user")
                    ;

                // Guards the tag rules against a null model.
                When(p => p!=null, () =>
                {
                    RuleFor(model => model.Tags)
						.Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray).WithMessage("Tags must be an array")
                        .Must(ValidatorHelpers.IsValidStringArray).WithMessage("Tags must be an array of string")
                        .Must(this.CheckCustomerTagNotExists).WithMessage("Cannot contain Is-A-Customer Tag");
                }
                );


            }
            );

        }

        private bool CheckCustomerTagNotExists(string[] arr)
        {
            // Array.IndexOf matches exact, case-sensitive strings: ["x","Is-A-Customer"] gives 1
            // and fails, while ["is-a-customer"] gives -1 and passes.
            var p = Array.IndexOf(arr, "Is-A-Customer");

            if (p >= 0)
                return false;


            return true;
        }

        private bool ItemExist(EntityBase arg1)
        {
            Person entity = arg1 as Person;
            // Any non-null result counts as existing; the full item is loaded only for this check.
            Person item = (Person)validationRepository.GetFullItemById(entity.ItemId, "Person", typeof(Person));
            return (item != null);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return (siteToken.UserId != null);
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }
    }
}
