/*
 * Validates any EntityBase but registers its rules only for entities whose runtime type is exactly
 * Connection, so any other type yields a result with no errors. For a Connection, it requires a
 * signed-in user, requires ParentExist to accept the entity, and requires the child ID to resolve
 * to a Person in the validation repository. IsSatisfiedby is the entry point.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.CloudProvider;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class AuditorOfClientSite : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public AuditorOfClientSite(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The exact GetType() == typeof(Connection) test also excludes subclasses of
            // Connection, which is why the casts inside the rule lambdas cannot fail.
            When(
                model => model.GetType() == typeof(Connection), 
                () =>
                {
                    RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                    RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no client site for this parent id");
                    RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no auditor for this child id");
                });

        }

        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // Fetches the child ID under the entity name "Person". A null result fails the rule
            // with the auditor message.
            var personItem = (Person)validationRepository.GetFullItemById(model.ChildEntityID, "Person",typeof(Person));
            return personItem != null;
        }


        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // True only when the parent and child IDs differ under ==.
            return (!(model.ParentEntityID == model.ChildEntityID));
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !(string.IsNullOrEmpty(arg));
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
