/*
 * Validates an ItemMaster before it is accepted. It requires a user in the current security
 * context and an ArticleId that no stored ItemMaster already uses. The rules are registered in the
 * constructor and run by IsSatisfiedby.
 */
using FluentValidation;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Dalsalix.Ecap.Entities.PrimaryEntities.Delta;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System.Linq;
namespace TagValidators
{
    public class ItemMasterTagValidator : ITagSpecificValidator<ItemMaster>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISecurityContextProvider _securityContextProvider;
        public ItemMasterTagValidator(IValidationRepository validationRepository, ISecurityContextProvider securityContextProvider)
        {
            _validationRepository = validationRepository;
            _securityContextProvider = securityContextProvider;
            // The exact type comparison means instances of types derived from ItemMaster skip both
            // rules.
            When(model => model.GetType() == typeof(ItemMaster), () =>
            {
                base.RuleFor(model => model.ItemId).Cascade(CascadeMode.Stop).Must(IsLoggedinUser).WithMessage("You are not LoggedIn user");
                base.RuleFor(model => model.ArticleId).Cascade(CascadeMode.Stop).Must(IsArticleIdExists).WithMessage("This ArticleId is already exists");
            });
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(ItemMaster entity)
        {
            return base.Validate(entity);
        }

        /// <summary>
        /// This uses Must's overload that takes the root object and the property value, but it
        /// checks neither. It passes only when the security context has a non-null UserId.
        /// </summary>
        private bool IsLoggedinUser(EntityBase model, string sectionId)
        {
            if (_securityContextProvider.GetSecurityContext().UserId == null) { return false; }
            return true;
        }
        /// <summary>
        /// This returns false, failing the rule, when any stored ItemMaster has the same ArticleId.
        /// A null query or no match passes.
        /// </summary>
        private bool IsArticleIdExists(string articleId)
        {
            IQueryable<ItemMaster> dbItems = _validationRepository.GetItems<ItemMaster>(x => x.ArticleId == articleId);
            if(dbItems!=null && dbItems.AsEnumerable().Any()){ return false; }
            return true;
        }
        /// <summary>
        /// Returns false for null, empty or whitespace-only ids.
        /// </summary>
        private bool IsArticleIdInValidFormat(string articleId)
        {
            return !string.IsNullOrWhiteSpace(articleId);
        }
    }
}
