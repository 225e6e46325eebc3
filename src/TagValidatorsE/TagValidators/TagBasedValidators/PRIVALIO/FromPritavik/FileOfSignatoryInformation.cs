/*
 * Validates a Connection entity that links a SignatoryInformation parent to a File child, but only
 * when the validated entity's runtime type is exactly Connection. The constructor registers six
 * separate rules, and IsSatisfiedby runs them through Validate and returns the collected result.
 * The rules check four things. The security context must carry a user id, and no identical
 * connection may already be stored. The parent and child entity names must match this tag, and the
 * two ids must differ. Both referenced records must also load through the validation repository,
 * which is the only data source consulted.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.ValidationResources.Attributes;
using Selise.Ecap.Entity.ValidationResources.Exceptions;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.PRIVALIO.FromPritavik
{
    public class FileOfSignatoryInformation : IFileOfSignatoryInformation
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Context of the current caller; only its UserId is read, and only by IsLoginUser.
        /// </summary>
        private readonly SecurityContext siteToken;

        public FileOfSignatoryInformation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The type comparison is exact, so an entity whose class derives from Connection runs
            // none of the rules below.
            When(model => model.GetType() == typeof(Connection),
            () =>
            {
                // The first three rules select ParentEntityID, so their two-argument predicates
                // receive the whole entity first and the ParentEntityID value second. That second
                // value is never used. Each chain holds a single Must, so StopOnFirstFailure has
                // nothing further in the chain to stop.
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
                // These rules select the connection itself, so their one-argument predicates
                // receive it directly.
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(FileExist).WithMessage("There is no file for this child id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(SignatoryInformationExist).WithMessage("There is no file for this parent id");
            }
            );




        }
        /// <summary>
        /// Passes only for the exact, case-sensitive pair of a SignatoryInformation parent and a
        /// File child; a SupportingDocument parent with a File child fails here.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityName == "SignatoryInformation" && connection.ChildEntityName == "File";
        }

        /// <summary>
        /// Returns true when the repository finds no stored connection with the same parent name,
        /// parent id, child name and child id, so a duplicate request fails the "already exists"
        /// rule.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return !this.validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        /// <summary>
        /// Rejects a connection that points at itself, for example when both ids are "a1".
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        /// <summary>
        /// Depends only on the security context: any non-null UserId passes, whatever the entity
        /// holds.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null;
        }

        /// <summary>
        /// Loads the child as a File by ChildEntityID; a null result means no such file and fails
        /// the rule.
        /// </summary>
        private bool FileExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            var r = (File)this.validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            return r != null;
        }
        /// <summary>
        /// Same lookup for the parent, loading a SignatoryInformation by ParentEntityID; null fails
        /// the rule, which reports the "no file for this parent id" message.
        /// </summary>
        private bool SignatoryInformationExist(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            var r = (Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.SignatoryInformation)this.validationRepository.GetFullItemById(connection.ParentEntityID, "SignatoryInformation", typeof(Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.SignatoryInformation));
            return r != null;
        }
        /// <summary>
        /// Runs every registered rule against the entity and returns FluentValidation's result,
        /// with one error per failing rule.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
