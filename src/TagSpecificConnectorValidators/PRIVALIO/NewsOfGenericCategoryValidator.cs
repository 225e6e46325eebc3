/*
 * Validates a Connection tagged as a link from a generic category (the parent) to a news item (the
 * child), using FluentValidation rules registered in the constructor. The rules apply only when
 * the entity's runtime type is exactly Connection. They check that the injected security context
 * carries a user id, and they ask the validation repository whether both ends of the link exist.
 * IsSatisfiedby runs the whole rule set through Validate and returns its result.
 */
using FluentValidation;
using Selise.AppSuite.DataDefination.Core.Generic;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.AppData;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.Tag.TagObjects;
using Selise.Ecap.TagValidator;


namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class NewsOfGenericCategory : ITagSpecificValidator
    {
        /// <summary>
        /// Read by IsLoginUser on every validation, so its UserId must already be set when
        /// IsSatisfiedby is called.
        /// </summary>
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Answers the existence checks for the parent category and the child news item.
        /// </summary>
        private readonly IValidationRepository validationRepository;

        public NewsOfGenericCategory(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // This is an exact type comparison, so a subclass of Connection gets none of these
            // rules and validates with no errors.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("You are not LoggedIn user");
                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ParentCategoryExist)
                    .WithMessage("There is no Category for this parent id");
                RuleFor(model => (Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ChildNewsExist)
                    .WithMessage("There is no News for this child id");
            });
        }


        /// <summary>
        /// Reached through the Must overload that passes the whole entity first and the
        /// ChildEntityID value second. Only null fails, so a user id of "" still passes here.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (siteToken.UserId == null)
            {
                return false;
            }

            return true;
        }

        private bool ParentCategoryExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            // A null result from the "GenericCategory" lookup means no category has this parent
            // id, and the rule fails.
            var parent = (GenericCategory)validationRepository.GetFullItemById(connectionEntity.ParentEntityID, "GenericCategory", typeof(GenericCategory));
            
            if (parent == null)
            {
                return false;
            }
            return true;
        }

        private bool ChildNewsExist(EntityBase arg1)
        {
            var connectionEntity = arg1 as Connection;
            // Only presence matters, so the news item is requested as a plain EntityBase and not
            // cast.
            var newsCheck = validationRepository.GetFullItemById(connectionEntity.ChildEntityID, "News", typeof(EntityBase));

            if (newsCheck == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Evaluates every rule registered in the constructor. Each failing rule adds its
        /// WithMessage text to the result's errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {

            return (Validate(entity));
        }

    }
}
