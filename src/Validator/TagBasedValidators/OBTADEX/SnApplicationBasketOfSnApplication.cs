/*
 * Guards creation of a Connection from an SnApplication parent to an SnApplicationBasket child.
 * Six rules set up in the constructor require a logged-in user, no duplicate link, those exact
 * entity names, different parent and child IDs, and both records present when fetched from the
 * validation repository. IsSatisfiedby hands the entity to base.Validate and returns whatever
 * failures the rules produced; the hard casts in the rule expressions mean the entity must be a
 * Connection.
 */
using FluentValidation;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public class SnApplicationBasketOfSnApplication : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public SnApplicationBasketOfSnApplication(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            // StopOnFirstFailure here only governs this rule's single Must; it does not govern
            // other rules.
            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            // The string argument is the selected ParentEntityID and goes unused; the check works
            // off the full Connection passed as the first argument.
            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");

            RuleFor(model => ((Connection)model).ParentEntityID)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsParentChildNameValid).WithMessage("ParentName or ChildName is invalid for this Tag");


            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(NotSameId).WithMessage("Parent and child id are same");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ChildExist).WithMessage("Child does not exist with given ChildId");

            RuleFor(model => (Connection)model)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(ParentExist).WithMessage("Parent does not exist with given ParentId");



            
        }

        private bool IsParentChildNameValid(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;

            // Both names must match exactly, so only the SnApplication-to-basket direction is
            // accepted.
            return model.ParentEntityName == "SnApplication" && model.ChildEntityName == "SnApplicationBasket";
        }

        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {
            var model = arg1 as Connection;
            // True only when the repository finds no stored link for this parent and child, so a
            // repeat request fails with the duplicate message.
            return !validationRepository.IsConnectionExists(model.ParentEntityName, model.ParentEntityID, model.ChildEntityName, model.ChildEntityID);
        }
        private bool NotSameId(EntityBase arg1)
        {
            var model = arg1 as Connection;

            // Rejects a connection from an item to itself.
            return model.ParentEntityID != model.ChildEntityID;
        }
        private bool IsLoginUser(EntityBase arg1)
        {
            return siteToken.UserId != null;
        }
        private bool ChildExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            // A null lookup result makes this return false.
            var data = (SnApplicationBasket)validationRepository.GetFullItemById(model.ChildEntityID, "SnApplicationBasket", typeof(SnApplicationBasket));
            return data != null;
        }
        private bool ParentExist(EntityBase arg1)
        {
            var model = arg1 as Connection;
            var data = (SnApplication)validationRepository.GetFullItemById(model.ParentEntityID, "SnApplication", typeof(SnApplication));
            return data != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            // All registered rules run here; the result lists each failed rule's message.
            return base.Validate(entity);
        }
    }
}
