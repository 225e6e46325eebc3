/*
 * Checks a request to attach a Tag to a SOLTEDEXProduct before the link is stored. The constructor
 * registers six FluentValidation rules on the incoming Connection. IsSatisfiedby runs them through
 * the base Validate call, so each failed rule's code appears in the returned ValidationResult. The
 * login check uses the security context held in a field. The duplicate and existence checks query
 * the validation repository. The entity must be a Connection for the rules' casts to succeed.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators
{
	public class TagOfSOLTEDEXProduct : ITagSpecificValidator
	{
		/// <summary>
		/// Used for the duplicate-link query and for loading the product and the tag.
		/// </summary>
		private readonly IValidationRepository validationRepository;
		/// <summary>
		/// Supplies the security context whose UserId the login rule tests.
		/// </summary>
		private readonly ISecurityContextProvider siteToken;

		public TagOfSOLTEDEXProduct(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
		{
			this.validationRepository = validationRepository;
			this.siteToken = siteToken;

			RuleFor(model => (Connection)model)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(IsLoginUser).WithMessage("YOU_ARE_NOT_LOGGED_IN");

			// The property selected is ParentEntityID, but the predicate uses the whole Connection
			// from its first argument.
			RuleFor(model => ((Connection)model).ParentEntityID)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(IsConnectionAlreadyExist).WithMessage("CONNECTION_ALREADY_EXIST");

			RuleFor(model => ((Connection)model).ParentEntityID)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(IsParentChildNameValid).WithMessage("PARENTNAME_OR_CHILDNAME_INVALID");

			RuleFor(model => (Connection)model)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(NotSameId).WithMessage("PARENT_AND_CHILD_ID_SAME");

			RuleFor(model => (Connection)model)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ChildExist).WithMessage("CHILD_DOES_NOT_EXIST");

			RuleFor(model => (Connection)model)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.Must(ParentExist).WithMessage("PARENT_DOES_NOT_EXIST");
		}

		/// <summary>
		/// Requires parent name SOLTEDEXProduct and child name Tag exactly; swapping them, with
		/// parent Tag and child SOLTEDEXProduct, fails.
		/// </summary>
		private bool IsParentChildNameValid(EntityBase arg1, string arg2)
		{
			string entityName = "SOLTEDEXProduct";
			string childEntityName = "Tag";
			Connection connection = arg1 as Connection;
			return (connection.ParentEntityName == entityName && connection.ChildEntityName == childEntityName);
		}

		/// <summary>
		/// Passes only when the repository reports no stored link for the same names and IDs.
		/// </summary>
		private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
		{
			Connection connection = arg1 as Connection;
			return !validationRepository.IsConnectionExists(
				connection.ParentEntityName,
				connection.ParentEntityID,
				connection.ChildEntityName,
				connection.ChildEntityID
			);
		}

		/// <summary>
		/// Parent and child IDs must differ even though the two are different entity types.
		/// </summary>
		private bool NotSameId(EntityBase arg1)
		{
			Connection connection = arg1 as Connection;
			return connection.ParentEntityID != connection.ChildEntityID;
		}

		private bool IsLoginUser(EntityBase arg1)
		{
			return siteToken.GetSecurityContext().UserId != null;
		}

		/// <summary>
		/// The child is looked up as a Tag; null means CHILD_DOES_NOT_EXIST.
		/// </summary>
		private bool ChildExist(EntityBase arg1)
		{
			Connection connection = arg1 as Connection;
			return (Tag)validationRepository.GetFullItemById(connection.ChildEntityID, "Tag", typeof(Tag)) != null;
		}

		/// <summary>
		/// The parent is looked up as a SOLTEDEXProduct; null means PARENT_DOES_NOT_EXIST.
		/// </summary>
		private bool ParentExist(EntityBase arg1)
		{
			Connection connection = arg1 as Connection;
			return (SOLTEDEXProduct)validationRepository.GetFullItemById(connection.ParentEntityID, "SOLTEDEXProduct", typeof(SOLTEDEXProduct)) != null;
		}

		/// <summary>
		/// Returns the base Validate result without changing it.
		/// </summary>
		public override ValidationResult IsSatisfiedby(EntityBase entity)
		{
			return base.Validate(entity);
		}
    }

}
