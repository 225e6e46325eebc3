/*
 * Validates a CustomerResource for a meeting-record tag. The constructor registers two
 * FluentValidation rules, and IsSatisfiedby runs them through Validate and returns the result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SLSN;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAMeetingRecord : ITagSpecificValidator<CustomerResource>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsAMeetingRecord(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            // The rules apply only when the runtime type is exactly CustomerResource, so an
            // instance of a derived type passes with no errors.
            When(model => model.GetType() == typeof(CustomerResource), () => {
                RuleFor(model => model.Name).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
                RuleFor(p => p.IsMeetingRecord).Cascade(CascadeMode.Stop).Must(x => x == true).WithMessage("MUST_BE_TRUE");
            });
        }
        /// <summary>
        /// Ignores both the entity and the Name value. The Name rule fails with
        /// YOU_ARE_NOT_LOGGED_IN only when the current security context has no UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(CustomerResource entity)
        {
            return Validate(entity);
        }
    }
}
