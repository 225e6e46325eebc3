/*
 * Validates a Person before its tags are accepted. The constructor registers FluentValidation
 * rules that apply only when the model's runtime type is exactly Person. The rules check that the
 * security context has a user id, that ItemId is present and a guid, and that a Person with that
 * id can be loaded through the validation repository. They also check that Tags is a string array
 * without the literal "Is-A-Customer". IsSatisfiedby runs the registered rules and returns their
 * combined result.
 */
using System;
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsADisabledCustomer : ITagSpecificValidator<Person>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsADisabledCustomer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // validate no is-customer tag attached
            When(
                model => model.GetType() == typeof(Person), () =>
                {
                    // The model arguments are ignored; this rule passes or fails only on whether
                    // the current security context carries a user id.
                    RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

                    // This rule check for valid guid as well
                    RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("Must be provided").Must(ValidatorHelpers.IsValidGuid).WithMessage("Must be a guid string");

                    // Check item exist
                    RuleFor(model => model).Cascade(CascadeMode.Stop).Must(ItemExist).WithMessage("Person with the ItemId must exist");

                    // validate tag
                    When(p => p != null, () =>
                    {
                        // With the Stop cascade, the chain halts at its first failed check, so
                        // CheckCustomerTagNotExists only runs on a value that both IsValidArray
                        // and IsValidStringArray accepted.
                        RuleFor(model => model.Tags)
                            .Cascade(CascadeMode.Stop)
                            .Must(ValidatorHelpers.IsValidArray).WithMessage("Tags must be an array")
                            .Must(ValidatorHelpers.IsValidStringArray).WithMessage("Tags must be an array of string")
                            .Must(CheckCustomerTagNotExists).WithMessage("Cannot contain Is-A-Customer Tag");
                    });
                });
        }
        private bool CheckCustomerTagNotExists(string[] arr)
        {
            // String equality here is exact and case-sensitive: {"is-a-customer"} passes, while
            // {"Tags", "Is-A-Customer"} fails.
            if (Array.IndexOf(arr, "Is-A-Customer") >= 0){
                return false;
            }
            return true;
        }

        private bool ItemExist(Selise.Ecap.GraphQL.Entity.EntityBase arg1)
        {
            // get person item by id
            var person = arg1 as Person;
            // A null result from the repository means no stored Person has that id, which fails
            // the rule.
            var currentPerson = validationRepository.GetFullItemById<Person>(person.ItemId, "Person", typeof(Person));
            return currentPerson != null ? true : false;
        }

        private bool IsLoginUser(Selise.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            var tokenValues = siteToken.GetSecurityContext();
            // Only the presence of a user id is tested, not its value.
            return tokenValues.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Person entity)
        {
            return Validate(entity);
        }
    }
}
