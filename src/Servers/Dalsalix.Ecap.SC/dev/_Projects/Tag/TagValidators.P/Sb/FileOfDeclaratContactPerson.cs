/*
 * Checks that a user is signed in and that a Connection links an existing ContactPerson as parent
 * to an existing File as child, with distinct ids. Two separate rules apply only to entities whose
 * type is exactly Connection. One rule reads the security context, and the other looks up both ids
 * through the repository and then compares them. IsSatisfiedby runs Validate, so one result can
 * carry messages from both rules.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.StorageService;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Entities.PrimaryEntities.SB;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class FileOfDeclaratContactPerson : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public FileOfDeclaratContactPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => ((EntityBase)model).GetType() is { } && ((EntityBase)model).GetType() == typeof(Connection), () =>
            {
                // Stop cascading works per rule, so a failed login check does not stop the
                // existence rule below from running and adding its own message.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.Stop)
                   .Must((requestedEntity, userid) => IsLoginUser(requestedEntity, userid))
                   .WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop)
                    .Must(IsParentEntityExist).WithMessage("Parent entity does not exist for this id")
                    .Must(IsChildEntityExist).WithMessage("Child entity does not exist for this id")
                    .Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }

        /// <summary>
        /// Passes when the current security context has a non-null UserId; neither argument is
        /// read, so the child id has no effect on the outcome.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var context = siteToken.GetSecurityContext();
            return context.UserId != null;
        }

        private bool IsParentEntityExist(EntityBase arg1)
        {
            var claim = (Connection)arg1;

            return validationRepository.GetFullItemById(claim.ParentEntityID, "ContactPerson", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.SB.ContactPerson)) is Dalsalix.Ecap.Entities.PrimaryEntities.SB.ContactPerson;
        }
        
        private bool IsChildEntityExist(EntityBase arg1)
        {
            var claim = (Connection)arg1;
            // The child is looked up as a "File" from the StorageService entities rather than the
            // SB ones, and any other returned type counts as missing.
            return validationRepository.GetFullItemById(claim.ChildEntityID, "File", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.StorageService.File)) is Dalsalix.Ecap.Entities.PrimaryEntities.StorageService.File;
        }
        
        private bool NotSameId(EntityBase arg1)
        {
            var claim = (Connection)arg1;
            return claim.ParentEntityID != claim.ChildEntityID;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
