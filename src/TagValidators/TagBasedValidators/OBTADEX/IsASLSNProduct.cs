/*
 * Validates a SOLTEDEXProduct by passing it to Validate and returning that FluentValidation result
 * to the caller of IsSatisfiedby.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Velocity;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public partial class IsASLNProduct : ITagSpecificValidator<SOLTEDEXProduct>
    {
        public override ValidationResult IsSatisfiedby(SOLTEDEXProduct entity)
        {
            return Validate(entity);
        }
    }
}
