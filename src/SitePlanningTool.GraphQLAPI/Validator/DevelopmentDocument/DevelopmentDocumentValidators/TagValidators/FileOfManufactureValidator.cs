/*
 * Checks a Connection that links a parent ClientPlace to a child File before it is accepted. The
 * constructor registers three rules with RuleFor: the caller must be logged in, the parent id must
 * resolve to a ClientPlace, and the child id must resolve to a File. The existence rules look
 * entities up through the validation repository. IsSatisfiedby runs all rules and returns the
 * combined result.
 */
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.Infrastructure;


namespace TagValidators
{
    public class FileOfManufacturer : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;

        public FileOfManufacturer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            // The selected ChildEntityID is ignored by IsLoginUser, so this rule depends only on
            // the current security context.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user")
            ;
            // Each rule holds a single check, so the Stop cascade ends only that chain, and one
            // result can report all three messages together.
            RuleFor(model => (Connection)model)
            .Cascade(CascadeMode.Stop)
            .Must(ParentExist)
            .WithMessage("There is no Site Map for this parent id (FileOfManufacturer)");

            RuleFor(model => (Connection)model)
            .Cascade(CascadeMode.Stop)
            .Must(ChildExist)
            .WithMessage("There is no file for this child id (FileOfManufacturer)");
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // A null lookup result fails the rule, and the id is looked up under the name "File".
            var obj = (File)_validationRepository.GetFullItemById(connection.ChildEntityID, "File", typeof(File));
            return obj is not null;
        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            var obj = (ClientPlace)_validationRepository.GetFullItemById(connection.ParentEntityID, "ClientPlace", typeof(ClientPlace));
            return obj is not null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Both arguments are unused; the check passes whenever the security context has a non-null
        /// UserId.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            // The connection is valid only if no registered rule reports a failure.
            return Validate(entity);
        }
    }
}
