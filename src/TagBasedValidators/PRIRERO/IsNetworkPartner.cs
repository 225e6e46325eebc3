/*
 * Checks a NetworkPartner: NumberOfCustomers and TotalProductionInCHF must equal the values
 * already stored for the same ItemId, and Name, Description and Logo must not be empty. All five
 * rules sit inside a When block that matches the exact type NetworkPartner, so other entities pass
 * without any checks. The first two rules each fetch the stored partner on their own, so one
 * validation makes two repository lookups by ItemId. Every rule runs and adds its own message.
 */
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SAA;
using Selise.Ecap.Entity;
using Selise.Ecap.Entity.MetaData;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using FluentValidation;
using FluentValidation.Internal;

namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class IsNetworkPartner : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;

        private readonly IValidationRepository validationRepository;

        public IsNetworkPartner(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(NetworkPartner),()=>{
           
        // Passes only when the submitted value equals the stored one. For example, with 12 stored,
        // a submitted 12 passes and a submitted 13 fails with the message below.
        RuleFor(model => ((NetworkPartner)model).NumberOfCustomers).Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => IsChangeNumberOfCustomer(model, arg))
                .WithMessage("Number of customer should not be changed.");
              RuleFor(model => ((NetworkPartner)model).TotalProductionInCHF).Cascade(CascadeMode.StopOnFirstFailure).Must((model, arg) => IsChangeTotalProduction(model, arg))
                .WithMessage("Total Production should not be changed.");
               // The three emptiness checks use string.IsNullOrEmpty, so null and the empty string
               // fail. A value made only of spaces passes, because nothing is trimmed.
               RuleFor(model => ((NetworkPartner)model).Name).Cascade(CascadeMode.StopOnFirstFailure).Must((arg2) => IsNetworkPartnerNameValid(arg2))
                .WithMessage("Name should not be Empty");
                 RuleFor(model => ((NetworkPartner)model).Description).Cascade(CascadeMode.StopOnFirstFailure).Must((arg2) => IsDescriptionValid(arg2))
                .WithMessage("Description should not be Empty");
                 RuleFor(model => ((NetworkPartner)model).Logo).Cascade(CascadeMode.StopOnFirstFailure).Must((arg2) => IsLogoValid(arg2))
                .WithMessage("Logo should not be Empty");
           
        });   
            
        }

        /// <summary>
        /// Compares the doubles with ==, so a stored 1500.0 and a submitted 1500.0 pass, and any
        /// difference at all, however small, fails.
        /// </summary>
        private bool IsChangeTotalProduction(EntityBase arg1, double arg)
        {
            
            var nw = arg1 as NetworkPartner;

            var node = validationRepository.GetFullItemById(
                                                                        id: nw.ItemId,
                                                                        className: typeof(NetworkPartner).Name,
                                                                        prototype: typeof(NetworkPartner)) as NetworkPartner;
            if (node.TotalProductionInCHF == arg)
                return true;
            return false;
        }

        /// <summary>
        /// Loads the stored partner with the submitted ItemId and compares its NumberOfCustomers
        /// with the value the rule selected.
        /// </summary>
        private bool IsChangeNumberOfCustomer(EntityBase arg1, int arg)
        {
            var nw = arg1 as NetworkPartner;

            var node = validationRepository.GetFullItemById(
                                                                        id: nw.ItemId,
                                                                        className: typeof(NetworkPartner).Name,
                                                                        prototype: typeof(NetworkPartner)) as NetworkPartner;
            if (node.NumberOfCustomers == arg)
                return true;
            return false;   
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
            return base.Validate(entity);
        }
    }
}
