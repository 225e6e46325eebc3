/*
 * Checks that a Connection's ChildEntityID names a File stored in the repository. The single rule
 * sits inside a When block that matches the exact runtime type Connection. Other entities
 * therefore pass IsSatisfiedby with no errors, and for a Connection only the File lookup decides
 * the result.
 */
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPP;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.MetaData;
using Selise.Ecap.Framework.Repositories.Contracts;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Internal;
using DataAccess.DataRepository.SLPP;

namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class ProfileImageOfCustomer : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;

        private readonly IValidationRepository validationRepository;

        public ProfileImageOfCustomer(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The rule selects ParentEntityID only as its property. FileExist ignores that value
            // and looks up ChildEntityID, yet a failure is still reported under the ParentEntityID
            // property name.
            When(model => model.GetType() == typeof(Selise.Ecap.Entity.Connection),()=>
            RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg2) => FileExist(model, arg2))
                .WithMessage("File Must exist"));
              
            
           
        }

        /// <summary>
        /// Returns true only when GetFullItemById finds ChildEntityID under the File class name and
        /// the item casts to File. A missing item returns false.
        /// </summary>
        private bool FileExist(EntityBase arg1, string arg2)
        {
           
            var connection = arg1 as Connection;

            var node = validationRepository.GetFullItemById(
                                                                        id: connection.ChildEntityID,
                                                                        className: typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File).Name,
                                                                        prototype: typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File)) as Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File;
            if (node == null)
                return false;
            return true;


        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
