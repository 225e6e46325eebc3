/*
 * Keeps IdName unique among KonsHubCommissionTransport records. A single rule looks up an existing
 * record with the same IdName, and IsSatisfiedby reports IDNAME_EXISTS when that record belongs to
 * a different item.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity.KonsHub;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;

namespace TagValidators
{
    public class IsValidKonsHubCommissionTransport : ITagSpecificValidator<KonsHubCommissionTransport>
    {
        private readonly IValidationRepository validationRepository;

        public IsValidKonsHubCommissionTransport(IValidationRepository validationRepository)
        {
            this.validationRepository = validationRepository;

            RuleFor(model => model)
                .Cascade(CascadeMode.Stop)
                .Must(IdNameExists).WithMessage("IdName already exists.")
                .WithErrorCode("IDNAME_EXISTS");
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(KonsHubCommissionTransport entity)
        {
            return Validate(entity);
        }

        private bool IdNameExists(KonsHubCommissionTransport konsHubCommissionTransport)
        {
            var item = (KonsHubCommissionTransport)validationRepository.GetFullItemByPropertyName(konsHubCommissionTransport.IdName, "KonsHubCommissionTransport", typeof(KonsHubCommissionTransport), "IdName");
            // The rule passes when nothing matches or the match is the entity itself, so an update
            // can keep its own IdName. For example, an entity with ItemId 7 fails if ItemId 5
            // already holds that IdName, but ItemId 5 itself passes.
            return item == null || item.ItemId == konsHubCommissionTransport.ItemId;
        }
    }
}
