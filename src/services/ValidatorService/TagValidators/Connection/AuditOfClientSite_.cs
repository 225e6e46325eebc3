/*
 * Validates a Connection with three separate rules: the caller must be signed in, and the
 * predicates ParentExist and ChildExist must each accept the whole connection. IsSatisfiedby runs
 * them through the inherited Validate and returns the collected result, which may hold several
 * failures.
 */
using FluentValidation;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class AuditOfClientSite : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public AuditOfClientSite(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this._validationRepository = validationRepository;
            this._siteToken = siteToken;

            // Although this rule is bound to ChildEntityID, it ignores that value and passes
            // whenever the security context has a non-null UserId.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no Site Map for this parent id (AuditOfClientSite)");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no file for this child id (AuditOfClientSite)");
        }

        /// <summary>
        /// Returns false when ParentEntityID equals ChildEntityID under ==. The argument is cast
        /// with as, so it must be a Connection.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;
            return (!(model.ParentEntityID == model.ChildEntityID));
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !(string.IsNullOrEmpty(arg));
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
