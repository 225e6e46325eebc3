/*
 * Validates a Connection between a parent Person and a child SLPCEvent. The rules apply only when
 * the entity's runtime type is exactly Connection, so other types, including subclasses of
 * Connection, get no rules and pass. The security context must hold a user id, the parent id must
 * resolve to a stored Person, and the child id must resolve to a stored SLPCEvent. Both lookups go
 * through the validation repository.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class SLPCEventOfPersonTagValidator : ITagSpecificValidator
    {
        private readonly SecurityContext securityContext;
        private readonly IValidationRepository validationRepository;

        public SLPCEventOfPersonTagValidator(SecurityContext securityContext, IValidationRepository validationRepository)
        {
            this.securityContext = securityContext;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection),
            () =>
            {
                // StopOnFirstFailure only stops later validators in this same rule chain, and each
                // rule here has a single validator, so all three rules run and can all report
                // failures together.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ParentPersonExist).WithMessage("There is no person for this parent id");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ChildSLPCEventExist).WithMessage("There is no slpcEvent for this child id");
            }
            );
        }

        /// <summary>
        /// The second parameter receives the ChildEntityID value and is ignored, so the result
        /// depends only on whether a user id is present.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return securityContext.UserId != null;
        }

        private bool ParentPersonExist(EntityBase arg1)
        {
            // The as-cast yields a Connection here because the When guard admits only that exact
            // type.
            Connection connection = arg1 as Connection;


            Person personDoc = (Person)validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person));

            // A null lookup result counts as no Person and fails the rule.
            return personDoc != null;

        }

        private bool ChildSLPCEventExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;


            SLPCEvent slpcEventDoc = (SLPCEvent)validationRepository.GetFullItemById(connection.ChildEntityID, "SLPCEvent", typeof(SLPCEvent));

            // A null result from the SLPCEvent lookup by ChildEntityID fails the rule.
            return slpcEventDoc != null;

        }

        /// <summary>
        /// Entry point that runs the rules above and returns every failure collected.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
