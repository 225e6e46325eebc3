/*
 * Checks a Connection from a business file (parent) to a TuneRight record (child). When the
 * entity's runtime type is exactly Connection, two rules look up each side by ID through the
 * validation repository and fail with their own message if the record is missing. IsSatisfiedby
 * runs these rules through FluentValidation's Validate. Only existence is checked; tags and
 * existing connections are not examined.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.JamaHook;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class TuneRightOfTune : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public TuneRightOfTune(
            IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // The predicates receive the whole connection and read the IDs from it, not from
                // the property value that is passed in.
                RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(BeAnExistingBusinessFile)
                .WithMessage("Business file does not exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(BeAnExistingTuneRight)
                .WithMessage("Tune right does not exist");
            });
        }

      

        //file exists
        private bool BeAnExistingBusinessFile(EntityBase connection, string businessFileId)
        {
            var connectionEntity = connection as Connection;
            // The lookup uses the BusinessFile entity name, and unlike the business-file checks in
            // the other validators here, no tag is required.
            var businesFile = (BusinessFile)validationRepository.GetFullItemById(connectionEntity.ParentEntityID, "BusinessFile", typeof(BusinessFile));
            return businesFile != null;
        
            
        }
        private bool BeAnExistingTuneRight(EntityBase connection, string tuneRightId)
        {
            var connectionEntity = connection as Connection;
            // Any TuneRight record with the child ID satisfies the rule.
            var tuneRight = (TuneRight)validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "TuneRight", typeof(TuneRight));
            return tuneRight != null;
        
            
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
