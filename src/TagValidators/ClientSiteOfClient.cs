/*
 * Requires a logged-in caller and a parent ID that resolves to a Client through the validation
 * repository, and checks the child through ChildExist. IsSatisfiedby runs FluentValidation's
 * Validate over these constructor rules and adds each failing rule's message to the result. The
 * generic parameter already fixes the entity as a Connection, so there is no runtime type guard.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public partial class ClientSiteOfClient : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _siteToken;
        public ClientSiteOfClient(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;

            // The rule is attached to ChildEntityID only so that it has a property to validate;
            // IsLoginUser ignores that value and checks only the security context.
            RuleFor(model => ((Connection)model).ChildEntityID)
            .Cascade(CascadeMode.Stop)
            .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => ((Connection)model))
                .Cascade(CascadeMode.Stop)
                .Must(ParentExist).WithMessage("There is no Site Map for this parent id (ClientSite-Of-Client)");
            RuleFor(model => ((Connection)model))
                .Cascade(CascadeMode.Stop).Must(ChildExist).WithMessage("There is no file for this child id (ClientSite-Of-Client)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            // A null result means no Client exists with the parent ID, which fails the rule; any
            // non-null item passes.
            var childMp = (Client)_validationRepository.GetFullItemById(con.ParentEntityID, "Client", typeof(Client));
            if (childMp == null)
            {
                return false;
            }
            return true;
        }

        private bool NotSameId(EntityBase arg1)
        {
            Connection con = arg1 as Connection;
            if (con.ParentEntityID == con.ChildEntityID)
            {
                return false;
            }
            return true;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // A context with a null UserId fails the login rule, whatever the connection contains.
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
