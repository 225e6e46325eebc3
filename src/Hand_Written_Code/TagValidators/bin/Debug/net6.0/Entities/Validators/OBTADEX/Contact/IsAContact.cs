/*
 * Validates a Contact entity with FluentValidation rules declared in the constructor and run
 * through IsSatisfiedby. The first rule fails unless the current security context has a user id.
 * Every other rule applies only when its field is set. String fields are then checked for type and
 * minimum length. Name and SureName also get an upper length check, and Email and Phone go through
 * an array check.
 */
using FluentValidation;
using Newtonsoft.Json.Converters;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAContact : ITagSpecificValidator<Contact>
    {
        /// <summary>
        /// This field is read each time validation runs, not when the validator is built, so every
        /// call sees the security context current at that moment.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;
        public IsAContact(ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            // The exact type comparison means an object of a class derived from Contact fails this
            // test, gets none of these rules and yields a result with no errors.
            When(model => model.GetType() == typeof(Contact),  ()=>
            {
                
                // The login check is attached to Name but never looks at its value. It runs even
                // when Name is null or empty, so a call without a user id always reports
                // YOU_ARE_NOT_LOGGED_IN.
                RuleFor(model => model.Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN")
                    ;
                 
                // A null or empty Name skips the format checks. With StopOnFirstFailure, the chain
                // stops at its first failing Must, so a property reports at most one of its
                // messages.
                When(p=>!string.IsNullOrEmpty(p.Name), ()=>
                {
                RuleFor(p => p.Name).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                     });
                When(p=>!string.IsNullOrEmpty(p.SureName), ()=>
                {
                RuleFor(p => p.SureName).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                     });
                // Email and Phone are guarded by a null test only, because their values go through
                // IsValidArray rather than the string checks.
                When(p=>p.Email!=null, ()=>
                {
                RuleFor(p => p.Email)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidArray)
                .WithMessage("ERR_MSG_STRING");
                     });
                When(p=>p.Phone!=null, ()=>
                {
                RuleFor(p => p.Phone)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsValidArray)
                .WithMessage("ERR_MSG_STRING");
                     });
                // From here on, the remaining text fields get only the string and minimum-length
                // checks, with no upper length bound.
                When(p=>!string.IsNullOrEmpty(p.PhoneMobile), ()=>
                {
                RuleFor(p => p.PhoneMobile).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                     });
                When(p=>!string.IsNullOrEmpty(p.Note), ()=>
                {
                RuleFor(p => p.Note).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                     });
                When(p=>!string.IsNullOrEmpty(p.Fax), ()=>
                {
                RuleFor(p => p.Fax).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                     });
                When(p=>!string.IsNullOrEmpty(p.StreetAddress), ()=>
                {
                RuleFor(p => p.StreetAddress).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                     });
                When(p=>!string.IsNullOrEmpty(p.City), ()=>
                {
                RuleFor(p => p.City).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                     });
                When(p=>!string.IsNullOrEmpty(p.PartnerName), ()=>
                {
                RuleFor(p => p.PartnerName).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                     });
                
                
            });
        }

        /// <summary>
        /// Matches the Must overload that receives the root object and the property value. Both
        /// arguments are ignored, so the result depends only on whether the current security
        /// context carries a UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId!=null;
        }

        /// <summary>
        /// Runs every rule built in the constructor against the entity. Failures come back in the
        /// returned result rather than being thrown.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Contact entity)
        {
            return Validate(entity);
        }
    }
}
