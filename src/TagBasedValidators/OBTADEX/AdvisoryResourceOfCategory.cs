/*
 * Validates a Connection that attaches an AdvisoryResource child to a Category parent before it is
 * accepted. Six rules are registered in the constructor, and IsSatisfiedby evaluates them with
 * Validate. The result carries one message per failing rule. The checks need a non-null user in
 * the injected context, no existing link, the fixed entity names, distinct IDs, and both ends
 * loadable from the validation repository.
 */
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.OBTADEX
{
	public class AdvisoryResourceOfCategory : ITagSpecificValidator
	{
		private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

		public AdvisoryResourceOfCategory(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
		{
			this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
			this.siteToken = siteToken;

            // The model is cast directly to Connection in each selector, so passing another
            // EntityBase type throws instead of failing validation.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(IsLoginUser).WithMessage("You are not LoggedIn user"); 
			// The predicate's string argument receives ParentEntityID but is ignored; the whole
			// Connection is examined.
			RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
			RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.Continue).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
			RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(NotSameId).WithMessage("Parent and child id are same");
			RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(ChildExist).WithMessage("Child does not exist with given ChildId");
			RuleFor(model => (Connection)model).Cascade(CascadeMode.Continue).Must(ParentExist).WithMessage("Parent does not exist with given ParentId");
		}

		private bool IsParentChildNameValid(EntityBase arg1, string arg2)
		{
			Connection entity = arg1 as Connection;
			// Both names must match exactly and case-sensitively. For example, Parent "Category"
			// with Child "AdvisoryResource" passes, while "category" fails.
			return entity.ParentEntityName == "Category" && entity.ChildEntityName == "AdvisoryResource"; 
		}

		private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
		{
			Connection entity = arg1 as Connection;
			// Inverted result: true means the repository found no link for these names and IDs, so
			// only a duplicate link trips "Connection already exists".
			return !validationRepository.IsConnectionExists(entity.ParentEntityName, entity.ParentEntityID, entity.ChildEntityName, entity.ChildEntityID);
		}
		
		private bool NotSameId(EntityBase arg1)
		{
			Connection entity = arg1 as Connection;
			return entity.ParentEntityID != entity.ChildEntityID; 
		}
	
		private bool IsLoginUser(EntityBase arg1)
		{
			// The entity argument is unused; any non-null UserId on the injected context passes.
			return siteToken.UserId == null ? false : true; 
		}
		
		private bool ChildExist(EntityBase arg1)
		{
			Connection entity = arg1 as Connection;
              AdvisoryResource  child = (AdvisoryResource)validationRepository.GetFullItemById(entity.ChildEntityID, "AdvisoryResource", typeof(AdvisoryResource));
            return child != null;
		}

		private bool ParentExist(EntityBase arg1)
		{
			Connection entity = arg1 as Connection;
              // The parent exists when the repository returns non-null for the ID under the
              // "Category" name.
              Category  parent = (Category)validationRepository.GetFullItemById(entity.ParentEntityID, "Category", typeof(Category));
            return parent != null;
		}
	
		public override ValidationResult IsSatisfiedby(Dalsalix.Ecap.Entity.EntityBase entity)
		{

			return this.Validate(entity);
		}
	}
}
