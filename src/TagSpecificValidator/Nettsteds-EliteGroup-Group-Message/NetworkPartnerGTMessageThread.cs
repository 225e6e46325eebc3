/*
 * Accepts any entity for this tag: no rules exist, and IsSatisfiedby returns an empty result
 * without reading its input.
 */
using System.Linq.Expressions;
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
using File=Selise.Ecap.Entities.PrimaryEntities.StorageService.File;
using FluentValidation.Results;

namespace TagValidators
{
    // Validator for NetworkPartnerGTMessageThread
    public class NetworkPartnerGTMessageThread : ITagSpecificValidator
    {
        
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            
            // With no errors added, this result reports IsValid as true for every input, null
            // included.
            var validationResult = new ValidationResult();
            
            return validationResult;
        }
    }
}
