/*
 * Lets a Connection through only when its parent item was created by the signed-in user. The
 * constructor registers one rule, guarded by an exact Connection type check, whose predicate loads
 * the parent item through the repository and compares its creator with the security context's
 * user. IsSatisfiedby runs that rule.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.Security;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators
{
    public class IsASocialShareContent : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public IsASocialShareContent(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // GetType() equality matches Connection itself, not subclasses; any other entity gets
            // no rules and passes with no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                      .Must(SocialShareContentIsCreatedByLoginUser).WithMessage("You can not share it");

            });

        }

        /// <summary>
        /// arg1 is the whole entity and arg2 the ParentEntityID value; the connection's
        /// ParentEntityName selects where to look.
        /// </summary>
        private bool SocialShareContentIsCreatedByLoginUser(EntityBase arg1, string arg2)
        {
            var content = validationRepository.GetFullItemById(arg2, ((Connection)arg1).ParentEntityName, typeof(EntityBase)) as EntityBase;
            // Returns false with no signed-in user id, and when the item is missing or not an
            // EntityBase, since a null CreatedBy never equals a non-null id.
            return this.siteToken.UserId!=null && content?.CreatedBy == this.siteToken.UserId;
            
        }


        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);

        }
    }
}
