/*
 * Validates Connection entities that link a client site to a file. The rules apply only under a
 * guard on the exact runtime type Connection. The security context needs a UserId, ParentEntityID
 * must resolve as a "ClientSite" item, and ChildEntityID must resolve as a "File" item in the
 * validation repository. IsSatisfiedby hands any EntityBase to base.Validate, and a non-Connection
 * entity comes back with no failures. The checks match DocumentOfClientSite, but this validator
 * accepts any entity type and its messages are untagged.
 */
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using FluentValidation;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class FileOfClientSite : ITagSpecificValidator
    {
        #region Constructor
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;



        public FileOfClientSite(IValidationRepository validationRepository,
                                ISimpleLogger ecapLogger,
                                SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // Exact type comparison, so types derived from Connection skip all three rules.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Three independent chains: StopOnFirstFailure works only inside each one, so all
                // three checks run and can each add a message.
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(this.IsLoginUser).WithMessage("You are not LoggedIn user");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(this.ParentExist).WithMessage("There is no client site for this parent id");

                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(this.ChildExist).WithMessage("There is no file for this child id");
            });



        }
        #endregion Constructor


        #region IsSatifiedBy

        /// <summary>
        /// Resolves ChildEntityID under "File" and passes only on a non-null result; the When guard
        /// ensures the as cast sees a Connection.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var parentModel = (arg1 as Connection);
            var parentToken = (File)validationRepository.GetFullItemById(parentModel.ChildEntityID, "File", typeof(File));

            return (parentToken != null);
        }
        /// <summary>
        /// Resolves ParentEntityID under "ClientSite"; a missing site fails with the client-site
        /// message.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var parentModel = (arg1 as Connection);
            var parentToken = (Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite)validationRepository.GetFullItemById(parentModel.ParentEntityID, "ClientSite", typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite));

            return (parentToken != null);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var parentModel = (arg1 as Connection);
            return parentModel.ParentEntityID != parentModel.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }


        /// <summary>
        /// Ignores both arguments; only siteToken.UserId matters.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) // Check that the login user token is available
        {
            return this.siteToken.UserId != null;
        }


        /// <summary>
        /// Accepts any EntityBase, because the type guard in the constructor decides which entities
        /// are checked.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.Entity.EntityBase entity)
        {
            return base.Validate(entity);
        }

        #endregion IsSatifiedBy




    }
}
