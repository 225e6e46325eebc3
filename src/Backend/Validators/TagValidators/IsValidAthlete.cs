/*
 * Tag validator meant for Athlete entities: the constructor attaches a When condition so any rules
 * in its block apply only when the runtime type is exactly Athlete, and IsSatisfiedby passes the
 * entity to the inherited Validate and returns its result.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Entities.PrimaryEntities.PELROMEX;
namespace TagValidators 
{
    public class IsValidAthlete : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsValidAthlete(IValidationRepository validationRepository, ISecurityContextProvider siteToken) 
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Exact GetType equality, so subclasses of Athlete do not match the condition.
            When(model => model.GetType() == typeof(Athlete),  () => {});
        }
        
        
        private bool IsNotEmpty(string arg)
        {
            return !string.IsNullOrWhiteSpace(arg);
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
