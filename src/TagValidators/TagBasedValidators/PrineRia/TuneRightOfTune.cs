/*
 * Checks a Connection whose parent should be a BusinessFile and whose child should be a TuneRight.
 * Each ID is looked up in the validation repository under its collection name and type, and a null
 * lookup fails that end's rule with its message. Rules are registered in the constructor only for
 * entities whose exact runtime type is Connection. IsSatisfiedby runs both rules and returns every
 * failure.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PrineRia;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;

namespace TagValidators.TagBasedValidators.Prineria
{
    public class TuneRightOfTune : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public TuneRightOfTune(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Each rule has a single check, so the two report independently: a connection
                // missing both ends gets both messages.
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingBusinessFile)
                    .WithMessage("Business file does not exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingTuneRight)
                    .WithMessage("Tune right does not exist");
            });
        }

        /// <summary>
        /// The second parameter receives the ParentEntityID value from the rule. The lookup reads
        /// the same ID again from the cast Connection, so the results agree.
        /// </summary>
        private bool BeAnExistingBusinessFile(EntityBase connection, string businessFileId)
        {
            var existingFile = validationRepository.GetFullItemById(
                ((Connection)connection).ParentEntityID,
                "BusinessFile", typeof(BusinessFile));

            return existingFile != null;
        }

        /// <summary>
        /// Only presence is tested, with no tag condition. A TuneRight returned by the repository
        /// passes whatever its contents.
        /// </summary>
        private bool BeAnExistingTuneRight(EntityBase connection, string tuneRightId)
        {
            var existingTuneRigh = validationRepository.GetFullItemById(
                ((Connection)connection).ChildEntityID,
                "TuneRight", typeof(TuneRight));

            return existingTuneRigh != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var isValidated = this.Validate(entity);
            return isValidated;
        }
    }
}
