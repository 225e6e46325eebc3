using System.Linq.Expressions;
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Entities.PrimaryEntities;
using File=Selise.Ecap.Entities.PrimaryEntities.StorageService.File;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SAA;

namespace TagValidators
{
    // Validator for IsNetworkPartner
    public class IsNetworkPartner : ITagSpecificValidator
    {
        
        private readonly ISecurityContextProvider siteToken;

        private readonly IValidationRepository validationRepository;
        public IsNetworkPartner(IValidationRepository validationRepository, 
            ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            // Exact type match: other entities and subclasses get no rules and pass with no
            // errors.
            When(model => model.GetType()==typeof(NetworkPartner), () =>
            {
                
        // Each rule holds one Must, so all five checks run and can each add an error.
        DefaultValidatorExtensions.Must<EntityBase, int>(this.RuleFor(model=>((NetworkPartner)model).NumberOfCustomers).Cascade(CascadeMode.StopOnFirstFailure), this.IsChangeNumberOfCustomer)
            .WithMessage("Number of customer should not be changed.");
        DefaultValidatorExtensions.Must<EntityBase, double>(this.RuleFor(model=>((NetworkPartner)model).TotalProductionInCHF).Cascade(CascadeMode.StopOnFirstFailure), this.IsChangeTotalProduction)
            .WithMessage("Total Production should not be changed.");
        // Name, Description and Logo reject only null or empty text. A whitespace value such as "
        // " passes.
        DefaultValidatorExtensions.Must<EntityBase, string>(this.RuleFor(model=>((NetworkPartner)model).Name).Cascade(CascadeMode.StopOnFirstFailure), this.IsNetworkPartnerNameValid)
            .WithMessage("Name should not be Empty");
        DefaultValidatorExtensions.Must<EntityBase, string>(this.RuleFor(model=>((NetworkPartner)model).Description).Cascade(CascadeMode.StopOnFirstFailure), this.IsDescriptionValid)
            .WithMessage("Description should not be Empty");
        DefaultValidatorExtensions.Must<EntityBase, string>(this.RuleFor(model=>((NetworkPartner)model).Logo).Cascade(CascadeMode.StopOnFirstFailure), this.IsLogoValid)
            .WithMessage("Logo should not be Empty");
                
            });

          
        }
        
        private bool IsChangeTotalProduction(EntityBase arg1, double arg)
        {
            NetworkPartner model = arg1 as NetworkPartner;
            // Passes only when the sent value equals the stored one, which makes this field
            // read-only here. Doubles compare exactly. The partner must already be stored under
            // ItemId; otherwise the lookup is null and reading the property throws.
            return ((NetworkPartner)validationRepository.GetFullItemById(model.ItemId, "NetworkPartner", typeof(NetworkPartner))).TotalProductionInCHF == arg;
        }
        
        private bool IsChangeNumberOfCustomer(EntityBase arg1, int arg)
        {
            NetworkPartner model = arg1 as NetworkPartner;
            // Same read-only rule for NumberOfCustomers, with its own repository lookup.
            return ((NetworkPartner)validationRepository.GetFullItemById(model.ItemId, "NetworkPartner", typeof(NetworkPartner))).NumberOfCustomers == arg;
        }
        
        private bool IsLogoValid(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        
        private bool IsDescriptionValid(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        
        private bool IsNetworkPartnerNameValid(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
