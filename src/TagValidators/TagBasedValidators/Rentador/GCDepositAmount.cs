/*
 * Guards the two deposit figures of a ConstructionCompany entity with two FluentValidation rules
 * that apply only when the validated object is exactly a ConstructionCompany. One rule checks the
 * figures against each other. The other loads the stored copy of the same item through the
 * validation repository and rejects changes to either figure when the security context holds the
 * customer role. The rules run independently, so one entity can collect both messages.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System.Linq;

namespace TagValidators.TagBasedValidators.Rentador
{
    class GCDepositAmount : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public GCDepositAmount(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(ConstructionCompany), depositAmountRules);
        }
        private bool roleBasedDepositAmountValidation(IEntity arg)
        {
            ConstructionCompany constructionCompany = arg as ConstructionCompany;
            // The role match is an exact, case-sensitive string comparison. Callers without the
            // customer role skip the repository lookup and always pass.
            if (siteToken.Roles.ToList().IndexOf("customer") > -1)
            {
                ConstructionCompany constructionCompanypre = (ConstructionCompany)validationRepository.GetFullItemById
                    (((IEntity)constructionCompany).ItemId, "ConstructionCompany", typeof(ConstructionCompany));
                // A null lookup result passes. Otherwise changing either amount fails, even if the
                // other one stays the same.
                if (constructionCompanypre != null &&
                    (constructionCompany.DepositeAmount != constructionCompanypre.DepositeAmount ||
                    constructionCompany.AvailableDepositAmount != constructionCompanypre.AvailableDepositAmount))
                {
                    return false;
                }
            }
            return true;
        }
        private bool depositAmountValidation(IEntity arg1)
        {
            ConstructionCompany constructionCompany = arg1 as ConstructionCompany;
            int depositAmount = System.Convert.ToInt32(constructionCompany.DepositeAmount);
            int availableDepositAmount = System.Convert.ToInt32(constructionCompany.AvailableDepositAmount);
            // Example: deposit 100 with available 120 fails here, and available 80 passes. Deposit
            // -5 with available -10 passes this first test but fails the sign test below.
            if (availableDepositAmount > depositAmount)
                return false;
            else if (availableDepositAmount < 0 || depositAmount < 0)
                return false;
            return true;
        }
        /// <summary>
        /// Returns an empty, error-free result without running the rules registered in the
        /// constructor.
        /// </summary>
        public override ValidationResult IsSatisfiedby(IEntity entity)
        {
            return new ValidationResult();
        }
        private void depositAmountRules()
        {
            RuleFor(model => (ConstructionCompany)model).Cascade(CascadeMode.StopOnFirstFailure).
                Must(depositAmountValidation).WithMessage("Validation Failed :Aavailable deposit amount can't be greater than deposit amount" +
                " and none of them can be less than zero");
            RuleFor(model => (ConstructionCompany)model).Cascade(CascadeMode.StopOnFirstFailure).
                Must(roleBasedDepositAmountValidation).WithMessage("Validation Failed :Your role is not sufficient for updating deposit amount" +
                " and available deposit amount");
        }

    }
}
