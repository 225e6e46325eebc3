/*
 * Validates a Connection from a TechnicalFacility parent to a Measure child, per its messages, by
 * registering three FluentValidation rule chains in the constructor and running them through
 * base.Validate when IsSatisfiedby is called.
 */
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities.PPMS;


namespace TagValidators
{
    public partial class TechnicalFacilityForMeasure : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public TechnicalFacilityForMeasure(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            // Casting the model to Connection lets ParentExist and ChildExist receive the whole
            // connection rather than one property.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(ParentExist).WithMessage("There is no TechnicalFacility for this parent id(TechnicalFacility-For-Measure)");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.Stop).Must(ChildExist).WithMessage("There is no Measure for this child id(TechnicalFacility-For-Measure)");

            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // GetSecurityContext is called on each validation, so the check reflects the caller at
            // that moment, not at construction.
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return base.Validate(entity);
        }
    }
}
