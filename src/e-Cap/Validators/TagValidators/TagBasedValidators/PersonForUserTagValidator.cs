/*
 * Checks a Connection linking a User to a Person so that each signed-in user is tied to at most
 * one person under the Person-For-User tag. The constructor registers three rules, guarded by an
 * exact Connection type check: the parent must be the signed-in user's own User item, the child a
 * Person that user created, and neither side may already be linked. IsSatisfiedby runs the rules
 * and returns their combined errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.Security;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using System;
using System.Linq;

namespace TagValidators.TagBasedValidators
{
    public class PersonForUserTagValidator  : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public PersonForUserTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                      .Must(BeAnExistingAndLoggedInUser).WithMessage("User must Be An Existing And LoggedIn User");

                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                      .Must(BeAnExistingPerson).WithMessage("Person must exist and created by LoggedIn in user");

                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                                      .Must(BeOneToOne).WithMessage("One user should be connected with one person with tag \"Person-For-User\" ");

            });

        }

        /// <summary>
        /// Loads the parent as a User and passes only when its ItemId equals the security context's
        /// UserId, so the connection cannot be made for another user's account.
        /// </summary>
        private bool BeAnExistingAndLoggedInUser(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            User loggedInUser = (User)validationRepository.GetFullItemById(connection.ParentEntityID, "User", typeof(User));
            
            if (loggedInUser != null && loggedInUser.ItemId.Equals(siteToken.UserId) )
            {
                return true;
            }
            return false;
        } 
        /// <summary>
        /// The person counts as owned when its CreatedBy equals the current UserId; a missing
        /// person fails.
        /// </summary>
        private bool BeAnExistingPerson(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            Person personForUser = (Person)validationRepository.GetFullItemById(connection.ChildEntityID, "Person", typeof(Person));
            if (personForUser!=null && personForUser.CreatedBy.Equals(siteToken.UserId) )
            {
                return true;
            }
            return false;
        }       
        
        /// <summary>
        /// Checks both directions: the Person must have no User parent with the Person-For-User
        /// tag, and the User must have no Person child with that tag. For example, if user u1 is
        /// already linked to person p1, linking u1 to p2 fails on childExists and linking u2 to p1
        /// fails on parentExists.
        /// </summary>
        private bool BeOneToOne(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            bool parentExists = validationRepository.HasAParent("Person", 
                                                                connection.ChildEntityID,
                                                                "User",
                                                                new string[] { "Person-For-User" });
            bool childExists =  validationRepository.GetChildren("User", 
                                                                connection.ParentEntityID, 
                                                                "Person",
                                                                new string[] { "Person-For-User" }, typeof(Connection)).Any() ;
            return !parentExists && !childExists; 
        }       

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
