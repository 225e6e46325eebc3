/*
 * Validates a Connection that ties a Client parent to a ClientModule child before it is accepted.
 * Three rules are registered in the constructor: a signed-in user is required, ParentEntityID must
 * name an existing Client, and ChildEntityID must name an existing ClientModule. IsSatisfiedby
 * evaluates them through Validate; the entity lookups use the validation repository and the
 * session check uses the security-context provider.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.Ecommerce;
using Dalsalix.Ecap.Entities.PrimaryEntities.Product;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.General;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.Entities.PrimaryEntities.Acl;
using Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity;

namespace TagValidators
{
    public class ClientModuleOfClient : ITagSpecificValidator<Dalsalix.Ecap.GraphQL.Entity.Connection>
    {
        private readonly Dalsalix.Ecap.GraphQL.TagValidator.IValidationRepository _validationRepository;
        private readonly Dalsalix.Ecap.Infrastructure.ISecurityContextProvider _siteToken;
        public ClientModuleOfClient(Dalsalix.Ecap.GraphQL.TagValidator.IValidationRepository validationRepository,
                                           Dalsalix.Ecap.Infrastructure.ISecurityContextProvider siteToken)
        {
            _validationRepository = validationRepository;
            _siteToken = siteToken;
            // The predicate never looks at ChildEntityID; it only asks whether the current
            // security context has a UserId, and any failure is filed under ChildEntityID.
            RuleFor(model => model.ChildEntityID)
                .Cascade(CascadeMode.Stop)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ParentExist).WithMessage("There is no Client for this parent id (ClientModuleOfClient)");
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.Stop)
                .Must(ChildExist).WithMessage("There is no Client Module for this child id (ClientModuleOfClient)");
        }

        bool ChildExist(EntityBase arg1)
        {
            var entity = arg1 as Dalsalix.Ecap.GraphQL.Entity.Connection;
            // Looks up ChildEntityID as a ClientModule; the as cast turns a null result or an
            // object of another type into null, so both count as missing. Example: an ID with no
            // ClientModule record returns false and the rule adds its message.
            return _validationRepository.GetFullItemById(entity.ChildEntityID, "ClientModule", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity.ClientModule)) as Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity.ClientModule == null ? false : true;
        }
        bool ParentExist(EntityBase arg1)
        {
            var entity = arg1 as Dalsalix.Ecap.GraphQL.Entity.Connection;
            return _validationRepository.GetFullItemById(entity.ParentEntityID, "Client", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity.Client)) as Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity.Client == null ? false : true;
        }
        bool NotSameId(EntityBase arg1)
        {
            var entity = arg1 as Dalsalix.Ecap.GraphQL.Entity.Connection;
            return entity.ParentEntityID != entity.ChildEntityID;
        }
        bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Returns false when the security context's UserId is null; both arguments are
            // ignored.
            return _siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.GraphQL.Entity.Connection entity)
        {
            return Validate(entity);
        }
    }
}
