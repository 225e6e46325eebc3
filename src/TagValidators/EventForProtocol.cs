/*
 * Validates a Connection before it is accepted. The constructor registers three rules with the
 * base validator: a signed-in user check, then ParentExist and ChildExist on the whole connection.
 * IsSatisfiedby runs them through Validate and returns the failures' messages in one
 * ValidationResult.
 */
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class EventForProtocol : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public EventForProtocol(IValidationRepository validationRepository,ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The rule is attached to ChildEntityID, but IsLoginUser ignores that value. Stop only
            // cuts short this rule's own chain.
            RuleFor(model => model.ChildEntityID).Cascade(FluentValidation.CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => (Connection)model).Cascade(FluentValidation.CascadeMode.Stop).Must(ParentExist).WithMessage("There is no Event for this parent id(Event-For-Protocol)");
            RuleFor(model => (Connection)model).Cascade(FluentValidation.CascadeMode.Stop).Must(ChildExist).WithMessage("There is no Protocol for this child id(Event-For-Protocol)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
