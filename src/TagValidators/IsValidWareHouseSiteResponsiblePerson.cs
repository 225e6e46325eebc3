/*
 * Keeps Email unique among WareHouseSiteResponsiblePerson records. The single rule fetches a
 * record with the same Email through the validation repository, and IsSatisfiedby reports
 * EMAIL_EXISTS with its message when that record has a different ItemId.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDocumentService;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class IsValidWareHouseSiteResponsiblePerson : ITagSpecificValidator<WareHouseSiteResponsiblePerson>
    {
        private readonly IValidationRepository validationRepository;

        public IsValidWareHouseSiteResponsiblePerson(IValidationRepository validationRepository)
        {
            this.validationRepository = validationRepository;

            RuleFor(model => model)
                .Cascade(CascadeMode.Stop)
                .Must(EmailExists).WithMessage("E-mail already exists.")
                .WithErrorCode("EMAIL_EXISTS");
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(WareHouseSiteResponsiblePerson entity)
        {
            return Validate(entity);
        }

        private bool EmailExists(WareHouseSiteResponsiblePerson wareHouseSiteResponsible)
        {
            var item = (WareHouseSiteResponsiblePerson)validationRepository.GetFullItemByPropertyName(wareHouseSiteResponsible.Email, "WareHouseSiteResponsiblePerson", typeof(WareHouseSiteResponsiblePerson), "Email");
            // A null lookup means the email is unused. An equal ItemId means the match is this
            // same record, as when it is saved again unchanged, so only a match on another ItemId
            // fails the rule.
            return item == null || wareHouseSiteResponsible.ItemId == item.ItemId;
        }
    }
}
