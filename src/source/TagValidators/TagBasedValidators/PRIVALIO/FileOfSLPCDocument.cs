/*
 * Checks a Connection whose child must be an existing File, for this tag. Both rules sit inside a
 * When block that applies only when the entity's runtime type is exactly Connection, so any other
 * type, including a subclass of Connection, passes with no errors. The first rule checks for a
 * logged-in user through the SecurityContext, and the second checks that the child id resolves to
 * a File in the repository.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Validators;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators.PRIVALIO
{
    public class FileOfSLPCDocument : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public FileOfSLPCDocument(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => (((Connection)model).ParentEntityID)).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

                // Although this rule selects ParentEntityID, FileExist ignores that value and
                // looks up ChildEntityID instead.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist).

                    WithMessage("File Must exist");

            });

        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Passes whenever the security context has a non-null user id; both arguments are
            // ignored.
            return siteToken.UserId != null;
        }
        private bool FileExist(EntityBase arg1, string arg2)
        {
            var model = (Connection)arg1;
            var child = (File)validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File));
            return child != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
