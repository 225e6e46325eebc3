/*
 * Validates an activity log record before it is accepted: the constructor registers the rules
 * once, and IsSatisfiedby runs all of them against one entity and returns every failure together.
 * Most rules mark a field mandatory; the last two check the creation date's format and whether the
 * current security context has a user.
 */
using System;
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
   public partial class IsAnActivityLog : ITagSpecificValidator<ActivityLog>
   {
       private readonly IValidationRepository validationRepository;
       /// <summary>
       /// Supplies the security context read by IsLoginUser each time validation runs.
       /// </summary>
       private readonly ISecurityContextProvider siteToken;

       public IsAnActivityLog(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
       {
           this.validationRepository = validationRepository;
           this.siteToken = siteToken;
           RuleFor(x => x.EntityId).NotEmpty().NotNull().WithErrorCode(ErrorCode.Mandatory.ToString()).WithMessage("{PropertyName} is required");
           RuleFor(x => x.BeforeState).NotEmpty().NotNull().WithErrorCode(ErrorCode.Mandatory.ToString()).WithMessage("{PropertyName} is required");
           RuleFor(x => x.AfterState).NotEmpty().NotNull().WithErrorCode(ErrorCode.Mandatory.ToString()).WithMessage("{PropertyName} is required");
           RuleFor(x => x.EntityName).NotEmpty().NotNull().WithErrorCode(ErrorCode.Mandatory.ToString()).WithMessage("{PropertyName} is required");
           // The When guard keeps Action from being read when TypeField is null; in that case only
           // the next rule's mandatory error is reported.
           RuleFor(x => x.TypeField.Action).NotEmpty().NotNull().WithErrorCode(ErrorCode.Mandatory.ToString()).WithMessage("{PropertyName} is required").When(x => x.TypeField != null);
           RuleFor(x => x.TypeField).NotNull().WithErrorCode(ErrorCode.Mandatory.ToString()).WithMessage("{PropertyName} is required");
           RuleFor(x => x.DateCreated).NotEmpty().NotNull().WithErrorCode(ErrorCode.Mandatory.ToString()).WithMessage("{PropertyName} is required");
           RuleFor(x => x.ApplicationUserId).NotEmpty().NotNull().WithErrorCode(ErrorCode.Mandatory.ToString()).WithMessage("{PropertyName} is required");
           // This rule runs as well as the mandatory rule above, so an empty date can produce both
           // errors.
           RuleFor(x => x.DateCreated).Must(BeAValidDateTime).WithErrorCode(ErrorCode.System.ToString()).WithMessage("{PropertyName} must be in ISO format");
           RuleFor(x => x.IsSystemGenerated).Must(IsLoginUser).WithErrorCode(ErrorCode.Unauthorized.ToString()).WithMessage("Unauthorized Data");


       }

       /// <summary>
       /// Ignores both arguments and passes only when the current security context holds a non-null
       /// user id.
       /// </summary>
       private bool IsLoginUser(EntityBase arg1, string arg2)
       {
           return siteToken.GetSecurityContext().UserId != null;
       }

       /// <summary>
       /// Returns the collected results rather than throwing, so callers must check whether the
       /// result is valid.
       /// </summary>
       public override FluentValidation.Results.ValidationResult IsSatisfiedby(ActivityLog entity)
       {
           return Validate(entity);
       }
   }
}
