/*
 * Accepts every entity: no rules are registered, and IsSatisfiedby returns a fresh
 * ValidationResult with no errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class GCBase :  ITagSpecificValidator
    {
        public GCBase()
        { 
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new ValidationResult();
        }
    }
}
