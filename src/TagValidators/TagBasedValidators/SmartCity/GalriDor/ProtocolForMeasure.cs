/*
 * Validates a Connection by checking for a logged-in user, a Measure behind ParentEntityID and a
 * Protocol behind ChildEntityID. The constructor registers three FluentValidation rules, and
 * IsSatisfiedby evaluates them all via Validate. Only the login rule uses the security context.
 * The other two each call the validation repository once and fail on a null result, so their
 * outcomes depend on what is stored when validation runs.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.GermanRailway;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class ProtocolForMeasure : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Supplies the UserId tested by the login rule. It is read at validation time.
        /// </summary>
        private readonly SecurityContext siteToken;

        public ProtocolForMeasure(IValidationRepository validationRepository,
            ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            //Protocol-For-Measure
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");

            // This rule is not gated by the login rule: single-condition rules all run, and their
            // failures accumulate.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
             .Must(ParentExist)
             .WithMessage("There is no Protocol for this parent id(Protocol-For-Measure)");

            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure)
              .Must(ChildExist)
              .WithMessage("There is no Measure for this child id(Protocol-For-Measure)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Resolves the parent id as a Measure. The rule passes when anything is returned.
            var measure = (Measure)validationRepository.GetFullItemById(connection.ParentEntityID, "Measure", typeof(Measure));
            return (measure != null);
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // Resolves the child id as a Protocol. A null result adds this rule's message.
            var protocol = (Protocol)validationRepository.GetFullItemById(connection.ChildEntityID, "Protocol", typeof(Protocol));
            return (protocol != null);
        }

        /// <summary>
        /// Must passes the Connection and its ChildEntityID here. The result depends solely on
        /// whether UserId is non-null.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Example: both ids found and a logged-in user give an empty error list, so the result is
        /// valid.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return this.Validate(entity);
        }
    }
}
