/*
 * Checks a Resource with FluentValidation rules that are all registered in the constructor. The
 * rules run when IsSatisfiedby calls Validate. They require a logged-in user and non-empty Type
 * and Name strings. ProductId, Link, FileId, Size and Category are optional and are checked only
 * when set.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAResource : ITagSpecificValidator<Resource>
    {
        private readonly IValidationRepository validationRepository;
        /// <summary>
        /// Gives IsLoginUser the current security context each time the rule runs, so the login
        /// check reflects the caller at validation time.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;

        public IsAResource(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // The exact type comparison means a subclass of Resource matches no rule here and
            // validates with no errors.
            When(model => model.GetType() == typeof(Resource), () =>
            {
                // The login check is attached to Name only so its error has a property to sit
                // under. IsLoginUser ignores the value, and this chain is separate from the Name
                // checks below.
                RuleFor(model => model.Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

                // StopOnFirstFailure ends the chain at the first failed check, so a missing Type
                // reports only ERR_MSG_REQUIRED.
                RuleFor(p => p.Type)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => ValidatorHelpers.IsValid(p)).WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => ValidatorHelpers.IsString(p)).WithMessage("ERR_MSG_STRING")
                    .Must(p => ValidatorHelpers.IsLengthMinOne(p)).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                RuleFor(p => p.Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => ValidatorHelpers.IsValid(p)).WithMessage("ERR_MSG_REQUIRED")
                    .Must(p => ValidatorHelpers.IsString(p)).WithMessage("ERR_MSG_STRING")
                    .Must(p => ValidatorHelpers.IsLengthMinOne(p)).WithMessage("ERR_MSG_MIN_LENGTH_ONE");

                // The trailing When covers the whole chain, so null or "" skips the checks, while
                // "abc" fails with ERR_MSG_GUID_STRING.
                RuleFor(p => p.ProductId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => ValidatorHelpers.IsString(p)).WithMessage("ERR_MSG_STRING")
                    .Must(p => ValidatorHelpers.IsValidGuid(p)).WithMessage("ERR_MSG_GUID_STRING")
                    .When(p => !string.IsNullOrEmpty(p.ProductId));

                RuleFor(p => p.Link)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => ValidatorHelpers.IsString(p)).WithMessage("ERR_MSG_STRING")
                    .Must(p => ValidatorHelpers.IsValidSiteUrl(p)).WithMessage("ERR_MSG_SITE_URL")
                    .When(p => !string.IsNullOrEmpty(p.Link));

                RuleFor(p => p.FileId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => ValidatorHelpers.IsString(p)).WithMessage("ERR_MSG_STRING")
                    .Must(p => ValidatorHelpers.IsValidGuid(p)).WithMessage("ERR_MSG_GUID_STRING")
                    .When(p => !string.IsNullOrEmpty(p.FileId));

                RuleFor(p => p.Size)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => ValidatorHelpers.IsString(p)).WithMessage("ERR_MSG_STRING")
                    .Must(p => ValidatorHelpers.IsLengthMinOne(p)).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .When(p => !string.IsNullOrEmpty(p.Size));

                RuleFor(p => p.Category)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(p => ValidatorHelpers.IsString(p)).WithMessage("ERR_MSG_STRING")
                    .Must(p => ValidatorHelpers.IsLengthMinOne(p)).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                    .When(p => !string.IsNullOrEmpty(p.Category));
            });
        }

        /// <summary>
        /// Fits the Must overload that receives the root entity and the property value, but uses
        /// neither. It passes only when the security context has a non-null UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId is not null;
        }

        /// <summary>
        /// Returns the full result, with message codes as error messages, rather than a bare pass
        /// or fail.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Resource entity)
        {
            return Validate(entity);
        }
    }
}
