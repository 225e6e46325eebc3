/*
 * Validates a Shipment in a tag-specific write check. The constructor registers one
 * FluentValidation rule, and IsSatisfiedby runs it through Validate and returns the collected
 * failures.
 */
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;
using Microsoft.Extensions.Logging;
using System.Web;
using MongoDB.Bson;
using MongoDB.Driver;

namespace TagValidators
{
    public class IsValidDraftedShipment : ITagSpecificValidator<Shipment>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ILogger<IsValidDraftedShipment> _ecapLogger;
        private readonly ISecurityContextProvider _siteToken;
        private readonly IRepository mongoRepository;

        public IsValidDraftedShipment(
            IValidationRepository validationRepository,
            ILogger<IsValidDraftedShipment> ecapLogger,
             ISecurityContextProvider siteToken,
             IRepository repository)
        {

            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            mongoRepository = repository;

            // Tags fails when it is null and when its Length is zero. The null test comes first,
            // so Length is not read on a null value. Any non-empty Tags value passes, whatever its
            // entries hold.
            RuleFor(model => model.Tags).Must(tag => tag != null && tag.Length != 0).WithMessage("Tags can not be empty or null");
        }
        public override ValidationResult IsSatisfiedby(Shipment entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// Returns whether the current security context carries a UserId; neither argument is read.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this._siteToken.GetSecurityContext().UserId != null;
        }
    }
}
