/*
 * Validates a Connection by requiring a logged-in caller, a ParentEntityID that loads as a
 * Shipment, and a ChildEntityID that loads as a Person from the validation repository. The
 * constructor registers the three checks as separate rules. IsSatisfiedby calls Validate, which
 * gathers their failures into one ValidationResult.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class PersonOfShipment : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public PersonOfShipment(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            RuleFor(model => model.ChildEntityID)
          .Cascade(CascadeMode.StopOnFirstFailure)
          .Must(IsLoginUser)
          .WithMessage("You are not LoggedIn user");

            // Both existence rules target the whole model, so ParentExist and ChildExist get the
            // Connection and read the ids from it. Each lookup is a separate repository call.
            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist)
                .WithMessage("There is no Person for this parent id(Person-Of-Shipment)");

            RuleFor(model => model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist)
                .WithMessage("There is no Shipment for this child id(Person-Of-Shipment)");
        }

        private bool ParentExist(EntityBase arg1)
        {
            var p = arg1 as Connection;
            // The parent id is looked up as a Shipment. A null or non-Shipment result makes the
            // rule fail with the message given above.
            var parent = validationRepository.GetFullItemById(p.ParentEntityID, "Shipment", typeof(Shipment)) as Shipment;
            if (parent == null)
            {
                return false;
            }
            return true;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var p = arg1 as Connection;
            var child = validationRepository.GetFullItemById(p.ChildEntityID, "Person", typeof(Person)) as Person;
            if (child == null)
            {
                return false;
            }
            return true;
        }

        private bool IsLoginUser(Dalsalix.Ecap.Entity.EntityBase arg1, string arg2)
        {
            // Only the security context decides this rule. Both parameters are ignored, so the
            // rule passes for any entity once a UserId is present.
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }
    }
}
