/*
 * Checks a Connection whose parent must be the signed-in user and whose child must be an existing
 * File. The rules apply only when the runtime type is exactly Connection. Unlike the Person
 * variant, this validator does not check entity names, duplicate connections or id equality.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using File = Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File;
namespace TagValidators.TagBasedValidators
{
    public class ProfileImageOfUser : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public ProfileImageOfUser(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection),
                () =>
                {
                    RuleFor(model => (model as Connection).ParentEntityID)
                            .Cascade(CascadeMode.StopOnFirstFailure)
                            .Must(IsLoginUser).WithMessage("You can not share it");
                    RuleFor(model => (model as Connection).ParentEntityID)
                            .Cascade(CascadeMode.StopOnFirstFailure)
                            .Must(FileExist).WithMessage("File Must exist");
                });
        }
        /// <summary>
        /// arg2 is the ParentEntityID value. For example, UserId "u7" with parent "u7" passes and
        /// parent "u8" fails, while a null UserId always fails.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) => siteToken.UserId != null && siteToken.UserId == arg2;
        private bool FileExist(EntityBase arg1, string arg2)
        {
            // Uses ChildEntityID even though the rule is attached to ParentEntityID. A missing
            // File yields "File Must exist".
            var File = (File)validationRepository.GetFullItemById((arg1 as Connection).ChildEntityID, "File", typeof(File));
            return File != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
