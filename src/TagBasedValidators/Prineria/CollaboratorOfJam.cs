/*
 * Validates a Connection through two independent FluentValidation rules that the constructor
 * registers. IsSatisfiedby runs them through Validate. One rule loads the child ID as a Jam and
 * requires its creator to be the current user from the SecurityContext. The other loads the parent
 * ID as a Person and requires that it exist.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.Prineria
{
      /// <inheritdoc />
    public class CollaboratorOfJam : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public CollaboratorOfJam(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Matches the exact runtime type, so any other entity, including a subclass of
            // Connection, gets no rules and validates as valid.
            When(model => model.GetType() == typeof(Connection), () =>
            {

                // The two rules run independently, so one Connection can fail with both messages
                // at once.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(JamIsCreatedByLoginUser).WithMessage("Jam is not created by you");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(Personexist).WithMessage("Person is not exist");
            });

        }


        /// <summary>
        /// Ignores the property value arg2 and reads the Jam by ChildEntityID, whatever property
        /// the rule is attached to. A missing Jam fails the rule through the null check.
        /// </summary>
        private bool JamIsCreatedByLoginUser(EntityBase arg1, string arg2)

        {
            var currentEntity = arg1 as Connection;
            var Jam = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.PrineRia.Jam)validationRepository.GetFullItemById(currentEntity.ChildEntityID, "Jam", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.PrineRia.Jam));
            return Jam != null && Jam.CreatedBy == siteToken.UserId;
        }
        /// <summary>
        /// Passes when the repository returns an item for ParentEntityID as a Person. No other
        /// field of the person is checked.
        /// </summary>
        private bool Personexist(EntityBase arg1, string arg2)

        {
            var currentEntity = arg1 as Connection;
            var Person = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(currentEntity.ParentEntityID, "Person", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.Person));
            return Person != null;
        }
       

        /// <inheritdoc />
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
