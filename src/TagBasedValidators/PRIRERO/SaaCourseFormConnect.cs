/*
 * Registers a rule that a Connection must have a Course parent and must already be stored as a
 * link to its child. The rule is built in the constructor, but IsSatisfiedby returns a new empty
 * ValidationResult without calling Validate. Callers of IsSatisfiedby therefore see every entity
 * as valid, and the rule only takes effect through a direct Validate call.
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

namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class SaaCourseFormConnect : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;

        public SaaCourseFormConnect(IValidationRepository validationRepository)
        {
            this.validationRepository = validationRepository;
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg2) => IsConnectionAlreadyExist(model, arg2))
                .WithMessage("No connection exist between Course and Form");
        }

       
    
        /// <summary>
        /// Fails at once when the parent type name is not Course, and then makes no repository
        /// call. Otherwise the &amp;&amp; also short-circuits: the repository is queried only when
        /// ParentEntityID equals arg2, which the rule supplies from that same property. The rule
        /// passes only when the connection already exists.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            if (connection.ParentEntityName != typeof(Course).Name)
                return false;
            var isConnectionExist = (connection.ParentEntityID == arg2) &&validationRepository.IsConnectionExists(
                                                                    parentTypeName: connection.ParentEntityName,
                                                                    parentId: connection.ParentEntityID,
                                                                    childTypeName: connection.ChildEntityName,
                                                                    childId: connection.ChildEntityID);
            return isConnectionExist;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
           return new FluentValidation.Results.ValidationResult();
        }
    }
}
