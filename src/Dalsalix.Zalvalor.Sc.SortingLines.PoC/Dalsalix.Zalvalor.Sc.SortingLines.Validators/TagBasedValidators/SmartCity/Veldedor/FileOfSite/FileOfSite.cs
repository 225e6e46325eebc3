/*
 * Validates a Connection by checking that a user is signed in, that the parent id resolves to a
 * Project and that the child id resolves to a ClientPlace, each through the validation repository.
 * The constructor registers these three checks as separate rules, and IsSatisfiedby runs them via
 * Validate. Because they are separate rules, a connection that is missing both items yields two
 * errors rather than stopping at the first.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.Constants.Scert;
using Dalsalix.AppSuite.DataDefination.Core.Constants.SmartCity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.AppSuite.DataDefination.Core.SecondaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Entity.Constants;
using Dalsalix.Zalvalor.Framework;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.Veldedor
{
    public class SiteOfProject : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public SiteOfProject(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger,
            SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
              _zalvalorLogger = zalvalorLogger;
              _siteToken = siteToken;

            // The login rule rides on ChildEntityID, but the predicate looks only at the security
            // context's user id.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");
            // Example: with a signed-in user, a Connection whose parent id has no Project but
            // whose child id has a ClientPlace fails with only this rule's message.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                .WithMessage("There is no Site Map for this parent id (FileOfSite)");
            // The child check runs even when the parent check above has failed, since
            // StopOnFirstFailure here covers only this rule's own chain.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no file for this child id (FileOfSite)");
        }
        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The id is fetched under the type name ClientPlace and the result is cast to that
            // type; only a null result counts as missing.
            var existed = (ClientPlace)_validationRepository.GetFullItemById(connection.ChildEntityID, "ClientPlace", typeof(ClientPlace));
           
            return existed != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The parent must be a stored Project. As in ChildExist, the lookup uses both a type
            // name string and a Type, and the two name the same class.
            var existed = (Project)_validationRepository.GetFullItemById(connection.ParentEntityID, "Project", typeof(Project));
            return existed != null;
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
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // A non-null UserId is enough to pass; no role or ownership of the linked items is
            // checked.
            return _siteToken.UserId != null;
        }
        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            // Rule failures appear in the returned result in the order the constructor registered
            // them: login, then parent, then child.
            return this.Validate(entity);
        }
    }
}
