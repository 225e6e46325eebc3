/*
 * Validates a PRIVALIOClientNews with a logged-in-user rule and a whole-model rule. The model rule
 * looks up a stored item by ItemId to choose between create and update. Both paths require an
 * admin or marketing role and the same title, description and editor-markup checks. The update
 * path adds one constraint: an item already stored as published cannot be unpublished.
 */
using System.Collections.Generic;
using System.Linq;
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.PRIVALIO;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    /// <summary>
    /// Create news feed tagged entity validation. 
    /// </summary>
    public class IsWELVENIAClientNewsTagValidation : ITagSpecificValidator<PRIVALIOClientNews>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public IsWELVENIAClientNewsTagValidation(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
            .WithMessage("You are not LoggedIn user (IsWELVENIAClientNewsTagValidation)");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(IsValidClientNewsInfo)
                .WithMessage("Creator is not valid (IsWELVENIAClientNewsTagValidation)");
        }

        private bool IsValidClientNewsInfo(PRIVALIOClientNews clientNewsModel)
        {

            PRIVALIOClientNews item = _validationRepository.GetItems<PRIVALIOClientNews>(x => x.ItemId == clientNewsModel.ItemId).FirstOrDefault();

            List<string> AllowedRoles = new List<string>(){"admin", "marketing"};

            // Any lookup miss counts as a create. The create and update branches differ only in
            // the published-flag rule.
            if(item == null || item.ItemId != clientNewsModel.ItemId)
            {
                bool AllowdToCreate  = IsAllowedToCreate(AllowedRoles);

                bool validTitle = IsValidTitle(clientNewsModel.Title);
                bool validDescription = IsValidDescription(clientNewsModel.Description);
                bool validDescriptionWithCkEditorTags = IsValidDescriptionWithCkEditorTags(clientNewsModel.DescriptionWithCkEditorTags);
                bool validIsPublished = IsValidBoolean(clientNewsModel.IsPublished);

                return AllowdToCreate && validTitle && validDescription && validDescriptionWithCkEditorTags && validIsPublished;

            }
            else
            {
                bool AllowedToUpdate = IsAllowedToUpdate(AllowedRoles);
                bool validETitle = IsValidTitle(clientNewsModel.Title);
                bool validEDescription = IsValidDescription(clientNewsModel.Description);
                bool validEDescriptionWithCkEditorTags = IsValidDescriptionWithCkEditorTags(clientNewsModel.DescriptionWithCkEditorTags);
                bool validEIsPublished;
                
                if(item.IsPublished == true)
                {
                    // && binds tighter than ?:, so this is true only when the incoming IsPublished
                    // is true. Sending false for a published item fails the update.
                    validEIsPublished = IsValidBoolean(clientNewsModel.IsPublished) && clientNewsModel.IsPublished == true ? true : false;
                }
                else
                {
                    // An unpublished item may be saved either published or unpublished.
                    validEIsPublished = IsValidBoolean(clientNewsModel.IsPublished);
                }
                return AllowedToUpdate && validETitle && validEDescription && validEDescriptionWithCkEditorTags && validEIsPublished;

            }
                     
        }

        /// <summary>
        /// Same role test as IsAllowedToCreate: passes if any caller role matches a listed one,
        /// using case-sensitive string equality.
        /// </summary>
        private bool IsAllowedToUpdate(List<string> AllowedRoles)
        {
            return  _siteToken.GetSecurityContext().Roles.ToList().Intersect(AllowedRoles).Count()>0;
        }

        private bool IsAllowedToCreate(List<string> AllowedRoles)
        {
            return  _siteToken.GetSecurityContext().Roles.ToList().Intersect(AllowedRoles).Count()>0;
        }

        private bool IsValidTitle(string Title)
        {
            if(string.IsNullOrEmpty(Title))
            {
                return false;
            }

            // Title length is capped at 250: 250 characters pass, 251 fail.
            if(Title.Length > 250)
            {
                return false;
            }
            
            return true;
        }

        private bool IsValidDescription(string Description)
        {
            if(string.IsNullOrEmpty(Description))
            {
                return false;
            }

            // Description allows 1 to 5000 characters. Null or empty fails before the length
            // check.
            if(Description.Length > 5000)
            {
                return false;
            }
            
            return true;
        }

        private bool IsValidDescriptionWithCkEditorTags(string DescriptionWithCkEditorTags)
        {
            // The markup only needs to be non-empty. No length cap applies.
            if(string.IsNullOrEmpty(DescriptionWithCkEditorTags))
            {
                return false;
            }

            return true;
        }

        private bool IsValidBoolean(bool Flag)
        {
            if(Flag == true || Flag == false)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Ignores both arguments and passes whenever the security context has a non-null UserId.
        /// </summary>
        public bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs both constructor rules and returns FluentValidation's combined result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(PRIVALIOClientNews entity)
        {
            return Validate(entity);
        }
    }
}
