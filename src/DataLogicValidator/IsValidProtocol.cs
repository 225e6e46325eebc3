/*
 * Checks Protocol entities. The constructor adds two ProtocolName rules under a condition matching
 * only the exact Protocol type: one requires a user id from the security provider and one a
 * non-empty name. IsSatisfiedby returns their combined result.
 */
using FluentValidation;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor;
using _entity_8a3684ae_58e3_4a6f_8037_a73e7ac544fa = Dalsalix.Ecap.Entities.PrimaryEntities.GalriDor.Protocol;

namespace TagValidators
{
    public class IsValidProtocol : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidProtocol(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // For a non-Protocol entity the casts in Take are never evaluated, and the result has
            // no errors from these rules.
            When(model => (model).GetType() == typeof(_entity_8a3684ae_58e3_4a6f_8037_a73e7ac544fa), Take);
        }

        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        bool IsLoginUser(Dalsalix.Ecap.GraphQL.Entity.EntityBase arg1, string arg2)
        {
            // The arguments are unused: a null UserId fails and any non-null value passes.
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.GraphQL.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }

        private void Take()
        {
            // A login failure is reported against ProtocolName because the rule is attached to
            // that property.
            RuleFor(model => ((_entity_8a3684ae_58e3_4a6f_8037_a73e7ac544fa)model).ProtocolName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((_entity_8a3684ae_58e3_4a6f_8037_a73e7ac544fa)model).ProtocolName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsNotNullOrEmpty).WithMessage("Protocol Name is Required.");
        }
    }
}
