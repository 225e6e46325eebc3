/*
 * Checks a ConstructionCompany entity against four independent rules: the deposit amounts must be
 * consistent and non-negative, users with the customer role may not alter stored deposit figures,
 * the required contact fields must be filled, and the commission must lie in range. The
 * constructor registers these rules under a test on the entity's exact runtime type, so any other
 * EntityBase gets an empty, passing result. IsSatisfiedby runs the rules through the inherited
 * Validate call, and each failing rule adds its own message. The role rule reads the security
 * context and loads the stored company from the validation repository, so it needs both injected
 * services at validation time.
 */
using FluentValidation;
using Microsoft.Extensions.Logging;
using Dalsalix.Ecap.Entities.PrimaryEntities.Rentador;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System;
using System.Linq;

namespace TagValidators
{
    public class GCDepositAmount : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly ILogger<GCDepositAmount> ecapLogger;
        private readonly IValidationRepository validationRepository;

        public GCDepositAmount(IValidationRepository validationRepository, ILogger<GCDepositAmount> ecapLogger, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;
            // The type test is an exact match, so a subclass of ConstructionCompany skips all four
            // rules. Each rule holds a single Must, so stop-on-first-failure acts only inside that
            // rule, and every rule still runs and can report.
            When(
            (model) => model.GetType() == typeof(ConstructionCompany),
            () =>
            {

                DefaultValidatorOptions.WithMessage<EntityBase, ConstructionCompany>(RuleFor(model => (ConstructionCompany)model).Cascade(CascadeMode.StopOnFirstFailure).Must(depositAmountValidation), "Validation Failed :Aavailable deposit amount can't be greater than deposit amount and none of them can be less than zero");
                DefaultValidatorOptions.WithMessage<EntityBase, ConstructionCompany>(RuleFor(model => (ConstructionCompany)model).Cascade(CascadeMode.StopOnFirstFailure).Must(roleBasedDepositAmountValidation), "Validation Failed :Your role is not sufficient for updating deposit amount and available deposit amount");
                DefaultValidatorOptions.WithMessage<EntityBase, ConstructionCompany>(RuleFor(model => (ConstructionCompany)model).Cascade(CascadeMode.StopOnFirstFailure).Must(mandatoryFieldsValidation), "Validation Failed : you must fill mandatory fields");
                DefaultValidatorOptions.WithMessage<EntityBase, ConstructionCompany>(RuleFor(model => (ConstructionCompany)model).Cascade(CascadeMode.StopOnFirstFailure).Must(companyCommissionValidation), "Validation Failed : Commission Can Not Be Less Than 0 And Greater Than 99");
            }

            );
        }

        /// <summary>
        /// Accepts commissions from 0 up to but not including 100: 0 and 99 pass, while 100 and -1
        /// fail. The as-cast cannot yield null here because the When condition has already matched
        /// the type.
        /// </summary>
        private bool companyCommissionValidation(EntityBase arg)
        {
            ConstructionCompany constructionCompany = arg as ConstructionCompany;
            if(constructionCompany.CompanyCommission >= 0 && constructionCompany.CompanyCommission < 100)
            {
                return true;
            }
            return false;
        }

        private bool uniquePolicyNumberValidation(EntityBase arg)
        {
            ConstructionCompany constructionCompany = arg as ConstructionCompany;
            ConstructionCompany existingCompany = companyExist(constructionCompany);
            if (existingCompany != null && isPolicyNumberChange(existingCompany, constructionCompany))
            {
                return isPolicyNumberNotUnique(constructionCompany);
            }
            return true;
        }

        private bool isPolicyNumberNotUnique(ConstructionCompany constructionCompany)
        {
            
            return true;
        }

        private bool isPolicyNumberChange(ConstructionCompany existingCompany, ConstructionCompany constructionCompany)
        {
            return existingCompany.PolicyNumber != constructionCompany.PolicyNumber ? true : false;
        }

        private ConstructionCompany companyExist(ConstructionCompany constructionCompany)
        {
            return (ConstructionCompany)validationRepository.GetFullItemById(constructionCompany.ItemId, "ConstructionCompany", typeof(ConstructionCompany));  
        }

        /// <summary>
        /// Company name, email and contact person email must each be non-null and non-empty.
        /// PolicyNumber is only tested against null, so an empty policy number passes.
        /// </summary>
        private bool mandatoryFieldsValidation(EntityBase arg)
        {
            ConstructionCompany constructionCompany = arg as ConstructionCompany;
            if (isNullOrEmpty(constructionCompany.CompanyName) 
                || isNullOrEmpty (constructionCompany.Email) || isNullOrEmpty (constructionCompany.ContactPersonEmail)
                || constructionCompany.PolicyNumber == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Treats both null and "" as empty; a whitespace-only string counts as filled.
        /// </summary>
        private bool isNullOrEmpty(string param)
        {
            if(param == "" || param == null)
            {
                return true;
            }
            return false;
        }

        private bool roleBasedDepositAmountValidation(EntityBase arg)
        {
            ConstructionCompany constructionCompany = arg as ConstructionCompany;
            // Only callers whose security context lists the exact role string "customer" are
            // restricted; every other role passes without a repository read.
            if(Array.IndexOf(siteToken.GetSecurityContext().Roles.ToArray<string>(), "customer") > -1)
            {
                // Compares against the stored copy with the same ItemId, and passes when none is
                // found, as for a company not yet stored. Otherwise any change to DepositeAmount
                // or AvailableDepositAmount fails: stored 500/200 and submitted 500/150 fails.
                ConstructionCompany beforeUpdate = (ConstructionCompany)validationRepository.GetFullItemById(constructionCompany.ItemId, "ConstructionCompany", typeof(ConstructionCompany));
                if(beforeUpdate != null && (constructionCompany.DepositeAmount != beforeUpdate.DepositeAmount
                    || constructionCompany.AvailableDepositAmount != beforeUpdate.AvailableDepositAmount))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The available deposit may equal the deposit but not exceed it, and neither may be
        /// negative. Deposit 100 with available 100 passes, available 120 fails the first test, and
        /// deposit -5 with available -10 fails the second.
        /// </summary>
        private bool depositAmountValidation(EntityBase arg1)
        {
            ConstructionCompany constructionCompany = arg1 as ConstructionCompany;
            double deposit = constructionCompany.DepositeAmount;
            double available = constructionCompany.AvailableDepositAmount;
            if (available > deposit)
            {
                return false;
            }
            if(available < 0 || deposit < 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the FluentValidation result of all registered rules; for an entity that is not a
        /// ConstructionCompany, that result has no errors.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
