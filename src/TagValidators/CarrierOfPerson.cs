/*
 * Validates a Connection that links a Person to a Product, using FluentValidation rules set up
 * once in the constructor. The rules consult the security context for a signed-in user, and the
 * validation repository for existing connections and for the parent Person. IsSatisfiedby runs
 * them and returns a result holding every failing rule's message.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
	public partial class CarrierOfPerson : ITagSpecificValidator
	{
		private readonly ISecurityContextProvider siteToken;
		private readonly IValidationRepository validationRepository;
		public CarrierOfPerson(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
		{
			this.siteToken = siteToken;
			this.validationRepository = validationRepository;
			// GetType() equality is an exact type match, so only entities whose runtime type is
			// Connection itself get these rules; this guard is also what lets the casts inside the
			// rules and predicates succeed.
			When(model => model.GetType() == typeof(Connection), () =>
			{
				RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
				RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
				RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");
				RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
				RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(PersonExist).WithMessage("There is no person for this parent id");
				RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ProductExist).WithMessage("There is no product for this child id");
			});
		}
		private bool IsParentChildNameValid(EntityBase arg1, string arg2)
		{
			var model = (arg1 as Connection);
			// Both names must match exactly, so a Connection with parent and child swapped fails.
			return model.ParentEntityName == "Person" && model.ChildEntityName == "Product";
		}
		private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
		{
			var model = (arg1 as Connection);
			// Inverted check: passes when the repository finds no connection with these four
			// values.
			return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
		}
		private bool NotSameId(EntityBase arg1)
		{
			var model = (arg1 as Connection);
			return model.ParentEntityID != model.ChildEntityID;
		}
		private bool IsLoginUser(EntityBase arg1, string arg2)
		{
			// Ignores the entity; passes whenever the current security context carries a user id.
			return siteToken.GetSecurityContext().UserId != null;
		}
		private bool PersonExist(EntityBase arg1)
		{
			var model = (arg1 as Connection);
			Person person = validationRepository.GetFullItemById(model.ParentEntityID, "Person", typeof(Person)) as Person;

			return person != null;
		}
		public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
		{
			return Validate(entity);
		}
	}
}
