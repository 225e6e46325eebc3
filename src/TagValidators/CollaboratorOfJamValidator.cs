/*
 * Validates a Connection whose child is a Jam and whose parent is a Person: the Jam must have been
 * created by the current user, and the Person must exist. Both rules are keyed on ParentEntityID,
 * so their failures are reported against that property even when the check reads the child ID. The
 * rules apply only when the entity's runtime type is exactly Connection.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.JamaHook;


namespace TagValidators
{
    public class CollaboratorOfJam : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public CollaboratorOfJam(
            IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>

            {
                RuleFor(model => ((Connection)model).ParentEntityID)
                   .Cascade(CascadeMode.Stop)
                   .Must(JamIsCreatedByLoginUser).WithMessage("Jam is not created by you");


                RuleFor(model => ((Connection)model).ParentEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(Personexist).WithMessage("Person is not exist");

            });

        }

        private bool JamIsCreatedByLoginUser(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection; 
            // The Jam is looked up by ChildEntityID, and a missing Jam fails the rule. Otherwise
            // its CreatedBy must equal the UserId of the current security context.
            var jams = (Jam)validationRepository.GetFullItemById(connection.ChildEntityID, "Jam", typeof(Jam));
            if (jams != null)
            { 
                return jams.CreatedBy == siteToken.GetSecurityContext().UserId;

            }
            return false;
        }
        private bool Personexist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            return validationRepository.GetFullItemById(connection.ParentEntityID, "Person", typeof(Person)) != null;
        }



        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }

}
