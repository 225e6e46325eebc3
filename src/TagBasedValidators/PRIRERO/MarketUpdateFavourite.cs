/*
 * Lets every entity pass under this tag. IsSatisfiedby builds a fresh ValidationResult with no
 * errors and never reads the entity, so IsValid is true for any input, and for null as well.
 */
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPP;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.MetaData;
using Selise.Ecap.Framework.Repositories.Contracts;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Internal;
using DataAccess.DataRepository.SLPP;

namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class MarketUpdateFavourite : ITagSpecificValidator
    {
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return new FluentValidation.Results.ValidationResult();
        }
    }

}
