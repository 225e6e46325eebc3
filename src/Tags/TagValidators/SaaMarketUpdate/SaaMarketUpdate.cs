/*
 * Holds no rules. Every entity passes, since IsSatisfiedby returns a new ValidationResult that
 * carries no errors.
 */
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class SaaMarketUpdate : ITagSpecificValidator

    {
        public override ValidationResult IsSatisfiedby(EntityBase entity)     
        { 
            return new ValidationResult(); 
        }
    }
}
