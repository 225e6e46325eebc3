/*
 * Checks a Connection that links a parent client site to a child site manager. For an entity whose
 * runtime type is exactly Connection, three independent rules run: a non-null UserId in the
 * security context, a parent found by ParentExist, and a ChildEntityID that resolves to a stored
 * Person. Each rule holds a single check, so a failure in one still lets the others report.
 * IsSatisfiedby runs the rules, and a non-Connection entity passes with no errors.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Context;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class SiteManagerOfClientSite : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public SiteManagerOfClientSite(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The comparison is on the exact type, so a class derived from Connection skips all
            // three rules.
            When((model) => model.GetType() == typeof(Connection), () =>
            {
                // The rule reports under ChildEntityID, but IsLoginUser never reads that value.
                RuleFor<string>(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor<Connection>(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no client site for this parent id");
                RuleFor<Connection>(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no site manager for this child id");

            });
        }
        /// <summary>
        /// Only reached for a Connection, so the cast is not null; the child must resolve to a
        /// record in the Person collection.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var con = arg1 as Connection;
            return validationRepository.GetFullItemById(con.ChildEntityID, "Person", typeof(Person)) != null;
        }        

        private bool NotSameId(EntityBase arg1)
        {
            var con = arg1 as Connection;
            return con.ParentEntityID != con.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Only a null UserId fails; an empty string passes.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
