/*
 * Checks whether a Connection may link a SiteMap parent to a File child. The constructor registers
 * three rules. The first requires a user id in the security context, the second requires
 * ParentEntityID to resolve to a SiteMap, and the third requires ChildEntityID to resolve to a
 * File. IsSatisfiedby runs these rules through Validate and returns the failures, each carrying
 * the message attached to its rule.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entities.PrimaryEntities.StorageService;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
    public class FileOfSiteMap : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public FileOfSiteMap(
            IValidationRepository validationRepository,
            ISecurityContextProvider siteToken
            )
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            // The login rule is keyed on ChildEntityID, so its failure is reported under that
            // property name even though the check never reads the id. The cascade setting acts
            // within a rule, and each rule here holds a single Must.
            DefaultValidatorOptions.WithMessage(RuleFor(model => ((Connection)model).ChildEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => IsLoginUser(model, (string)arg)),
                "You are not LoggedIn user");

            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => ParentExist((Connection)model)),
                "There is no Site Map for this parent id (FileOfSiteMap)");

            DefaultValidatorOptions.WithMessage(RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => ChildExist((Connection)model)),
                "There is no file for this child id (FileOfSiteMap)");
        }

        /// <summary>
        /// Looks up ChildEntityID under the File type name and class, and a null from the
        /// repository fails the rule. The as-cast cannot yield null on this path because the rule
        /// lambda has already cast the model to Connection.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var item = arg1 as Connection;
            var parentObj = _validationRepository.GetFullItemById(item.ChildEntityID, "File", typeof(File));
            return parentObj != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var item = arg1 as Connection;
            var parentObj = _validationRepository.GetFullItemById(item.ParentEntityID, "SiteMap", typeof(SiteMap));
            return parentObj != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var item = arg1 as Connection;
            return item.ParentEntityID != item.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        /// <summary>
        /// Passes only when the current security context carries a non-null UserId; both arguments
        /// are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            var isLoginUser = _siteToken.GetSecurityContext().UserId != null;
            return isLoginUser;
        }
        /// <summary>
        /// Entry point for callers, running the rules registered in the constructor against the
        /// connection.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }

    }
}
