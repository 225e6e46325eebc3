/*
 * Checks a Connection before it is created. A user must be logged in, no connection of any tag may
 * already link the same parent and child, and the two IDs must differ. The rules run only for
 * entities whose type is exactly Connection, through Validate in IsSatisfiedby.
 */
using Dalsalix.Ecap.Entity;
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;

namespace TagValidators.TagBasedValidators
{
    public class ConnectionTagValidator : ITagSpecificValidator

    {
        private readonly SecurityContext siteToken;
        private readonly IValidationRepository validationRepository;
        public ConnectionTagValidator(IValidationRepository validationRepository, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            this.When(model => model.GetType() == typeof(Connection), () =>
                {
                    this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                    this.RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");
                    this.RuleFor(model => ((Connection)model)).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
                });

        }
        #region Validators
        /// <summary>
        /// IDs are compared as strings by value, so parent "A" with child "A" fails with "Parent
        /// and child id are same".
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            Connection connection = arg1 as Connection;
            return connection.ParentEntityID != connection.ChildEntityID;
        }
        /// <summary>
        /// Returns true when no connection exists, so the rule passes for a new link despite the
        /// method name.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            Connection connection = arg1 as Connection;
            return !validationRepository.IsConnectionExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }
        /// <summary>
        /// Passes whenever UserId is non-null; the connection itself is not inspected.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        #endregion
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.Entity.EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
