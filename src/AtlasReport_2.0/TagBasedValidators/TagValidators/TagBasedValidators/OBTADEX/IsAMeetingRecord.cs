/*
 * Checks a CustomerResource with two rules registered in the constructor and run by IsSatisfiedby:
 * the security context must carry a user id, and the meeting flag must be true.
 */
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.SimpleLogger.Contracts;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using FluentValidation;
using Dalsalix.Ecap.Entity;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class IsAMeetingRecord : ITagSpecificValidator<CustomerResource>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsAMeetingRecord(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The exact type comparison means an instance of a type derived from CustomerResource
            // matches no rules and passes validation.
            When(model => model.GetType() == typeof(CustomerResource), () =>
            {
                RuleFor(model => model.Name).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not logged in user");
                RuleFor(p => p.IsMeetingRecord).Cascade(CascadeMode.StopOnFirstFailure).Must(x => x == true).WithMessage("MUST_BE_TRUE");
            });
        }

        /// <summary>
        /// Both arguments are ignored; siteToken is read when validation runs, so any Name passes
        /// whenever UserId is set.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
           return siteToken.UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(CustomerResource entity)
        {            
           // Failures from both rules are collected into the returned result, not thrown.
           return Validate(entity);
        }
    }
}
