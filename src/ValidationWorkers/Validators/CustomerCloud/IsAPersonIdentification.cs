/*
 * Validates a PersonIdentification with rules the constructor registers, which apply only when the
 * runtime type is exactly PersonIdentification; IsSatisfiedby runs them and returns the result. A
 * login rule fails when the security context has no user id. Type, PersonId and IdentificationNo
 * are required, while IssuedDate, IssuedPlace, ValidityDate and FileId are checked only when set.
 * Each rule stops at its first failing check, but the rules are independent, so one object can
 * yield several messages.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;

namespace TagValidators
{
    public class IsAPersonIdentification : ITagSpecificValidator<PersonIdentification>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAPersonIdentification(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
           
            When(model => model.GetType() == typeof(Selise.Ecap.Entities.PrimaryEntities.SLSN.PersonIdentification), () =>
            {
                // Type only anchors this rule. IsLoginUser ignores the value and reads the
                // security context instead.
                RuleFor(model => model.Type).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");
                RuleFor(p => p.Type).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE");
                RuleFor(p => p.PersonId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING");
                RuleFor(p => p.IdentificationNo).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED").Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_GUID_STRING");
                // IssuedDate is nullable. A null date skips the check, so only a supplied date can
                // fail with ERR_MSG_VALID_DATE.
                RuleFor(p => p.IssuedDate).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.IssuedDate.HasValue);
                // Null and empty IssuedPlace both skip this rule, so an empty string is accepted
                // even though any non-empty value must also pass IsLengthMinTwo.
                RuleFor(p => p.IssuedPlace).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING").Must(ValidatorHelpers.IsLengthMinTwo).WithMessage("ERR_MSG_MIN_LENGTH_TWO").When(p => !string.IsNullOrEmpty(p.IssuedPlace));
                RuleFor(p => p.ValidityDate).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE").When(p => p.ValidityDate.HasValue);
                // A null FileId skips both checks. A non-null one must pass IsValidArray before
                // IsValidGuidArray runs.
                RuleFor(p => p.FileId).Cascade(CascadeMode.Stop).Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY").Must(ValidatorHelpers.IsValidGuidArray).WithMessage("ERR_MSG_GUID_ARRAY").When(p => p.FileId != null);
            });
           
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(PersonIdentification entity)
        {
            return this.Validate(entity);
        }
    }

}
