/*
 * Validates Connection entities that attach a document file to a client site. The validator is
 * typed to Connection, so it registers its three rules without a type guard. The security context
 * needs a UserId, ParentEntityID must be found as a "ClientSite" item, and ChildEntityID must be
 * found as a "File" item through the validation repository. IsSatisfiedby passes the connection to
 * base.Validate, which runs all three rules and gathers their messages, each tagged
 * "(DocumentOfClientSite)".
 */
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entity;
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Newtonsoft.Json.Linq;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    public class DocumentOfClientSite : ITagSpecificValidator<Connection>
    {
        #region Constructor
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public DocumentOfClientSite(IValidationRepository validationRepository,
                                ISimpleLogger ecapLogger,
                                SecurityContext siteToken)
        {
            this._validationRepository = validationRepository;
            this._ecapLogger = ecapLogger;
            this._siteToken = siteToken;


            // The three rule chains are independent, and StopOnFirstFailure acts only within one
            // chain, so a caller with no UserId still triggers both repository lookups.
            RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(this.IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(this.ParentExist).WithMessage("There is no ClientSite for this parent id (DocumentOfClientSite)");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(this.ChildExist).WithMessage("There is no document for this child id (DocumentOfClientSite)");
        }
        #endregion Constructor


        #region IsSatifiedBy

        /// <summary>
        /// Looks up ChildEntityID under the "File" type name and casts the result to File; a null
        /// return fails the rule with the no-document message.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var parentModel = (arg1 as Connection);
            var parentToken = (File)_validationRepository.GetFullItemById(parentModel.ChildEntityID, "File", typeof(File));

            return (parentToken != null);
        }


        /// <summary>
        /// Parent side: a connection whose ParentEntityID names no stored ClientSite yields the
        /// ClientSite message, and the child check still runs independently.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var parentModel = (arg1 as Connection);
            var parentToken = (Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite)_validationRepository.GetFullItemById(parentModel.ParentEntityID, "ClientSite", typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite));

            return (parentToken != null);
        }

        private bool NotSameId(EntityBase arg1)
        {
            var parentModel = (arg1 as Connection);
            return parentModel.ParentEntityID != parentModel.ChildEntityID;
        }

        /// <summary>
        /// Ignores both the connection and its ChildEntityID; only the security context's UserId
        /// decides the outcome.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) // Check that the login user token is available
        {
            return this._siteToken.UserId != null;
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }

        #endregion IsSatifiedBy




    }



}
