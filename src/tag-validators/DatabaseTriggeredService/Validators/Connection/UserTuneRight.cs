/*
 * Checks a Connection from a user (parent) to a TuneRight (child). When the entity's runtime type
 * is exactly Connection, the constructor's two rules look up the user and the tune right by the
 * connection's IDs through the validation repository. Each rule fails with its own message when
 * nothing is found. IsSatisfiedby hands the entity to FluentValidation's Validate. No tag,
 * ownership or duplicate-connection check is made.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.JamaHook;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class UserTuneRight : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public UserTuneRight(
            IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The exact type comparison means subclasses of Connection skip both rules, which
            // keeps the casts in the selectors valid.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(BeAnExistingUser)
                .WithMessage("User does not exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(BeAnExistingTuneRight)
                .WithMessage("TuneRight does not exist");
            });
        }

      

        //user exists
        private bool BeAnExistingUser(EntityBase connection, string userId)
        {
            var connectionEntity = connection as Connection;
            // Only the presence of the record matters. The userId argument is ignored, and
            // ParentEntityID is read from the connection instead.
            var user = (User)validationRepository.GetFullItemById(connectionEntity.ParentEntityID, "User", typeof(User));
            return user != null;
        
            
        }
        private bool BeAnExistingTuneRight(EntityBase connection, string tuneRightId)
        {
            var connectionEntity = connection as Connection;
            // This is the same lookup as the tune-right check in TuneRightOfTune, keyed on
            // ChildEntityID.
            var tuneRight = (TuneRight)validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "TuneRight", typeof(TuneRight));
            return tuneRight != null;
        
            
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
