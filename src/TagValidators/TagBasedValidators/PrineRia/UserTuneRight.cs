/*
 * Checks a Connection linking a User (parent) to a TuneRight (child). Each end's ID is fetched
 * from the validation repository under its collection name and type, and a null result fails that
 * end's rule. The rules exist only for entities whose exact runtime type is Connection.
 * IsSatisfiedby runs both rules and returns all messages in one ValidationResult.
 */
using FluentValidation;
using FluentValidation.Results;
using Newtonsoft.Json;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PrineRia;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.Security;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.Prineria
{
    public class UserTuneRight : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public UserTuneRight(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // For entities that are not exactly Connection nothing is registered, so Validate
            // returns a valid result.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingUser)
                    .WithMessage("User does not exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingTuneRight)
                    .WithMessage("TuneRight does not exist");
            });
        }

        /// <summary>
        /// Existence alone decides the result. The tuneRightId argument carries the same
        /// ChildEntityID that is read here from the Connection.
        /// </summary>
        private bool BeAnExistingTuneRight(EntityBase connection, string tuneRightId)
        {
            var existingTuneRigh = validationRepository.GetFullItemById(
                ((Connection)connection).ChildEntityID,
                "TuneRight",
                typeof(TuneRight));

            return existingTuneRigh != null;
        }

        /// <summary>
        /// The direct cast relies on the When guard having admitted only Connection instances into
        /// these rules.
        /// </summary>
        private bool BeAnExistingUser(EntityBase connection, string userId)
        {
            var existingUser = validationRepository.GetFullItemById(
                ((Connection)connection).ParentEntityID,
                "User",
                typeof(User));

            return existingUser != null;
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            var isValidated = this.Validate(entity);
            return isValidated;
        }
    }
}
