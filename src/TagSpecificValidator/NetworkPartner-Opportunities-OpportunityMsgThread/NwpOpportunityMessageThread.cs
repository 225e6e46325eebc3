/*
 * Accepts every entity for this tag unread; no rules are registered, and IsSatisfiedby returns a
 * fresh result.
 */
using System.Linq.Expressions;
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
using File=Selise.Ecap.Entities.PrimaryEntities.StorageService.File;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SAA;

namespace TagValidators
{
    // Validator for NwpOpportunityMessageThread
    public class NwpOpportunityMessageThread : ITagSpecificValidator
    {
        
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            
            // The result holds no errors, so IsValid is true whatever the entity holds, even when
            // it is null.
            var validationResult = new ValidationResult();
            
            return validationResult;
        }
    }
}
