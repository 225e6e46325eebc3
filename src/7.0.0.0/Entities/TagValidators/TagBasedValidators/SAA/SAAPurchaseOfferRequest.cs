/*
 * Stops certain customer-facing roles from setting the RequestStatus of a CreditRequest, while
 * other roles and other entity types go through. The rule sits in a When block that compares the
 * exact runtime type, so subclasses of CreditRequest and every other EntityBase produce no errors.
 * IsSatisfiedby runs the registered rules through Validate.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SAA;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using System.Linq;

namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class SAAPurchaseOfferRequest : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        public SAAPurchaseOfferRequest(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(CreditRequest), () =>
            {
                RuleFor(model => ((CreditRequest)model).RequestStatus)
                .Cascade(CascadeMode.Stop)
                .Must(IsPropertyValid)
                .WithMessage("You are not suppose to set RequestStatus property");
            });
        }
        private bool IsPropertyValid(EntityBase arg1, string requestStatus)
        {


            // A caller holding nwp_user or customer_user must leave RequestStatus null or empty.
            // For example, an empty string passes but "Approved" fails. Roles match exactly, and
            // the security context is read once per role test.
            if (Array.IndexOf(siteToken.GetSecurityContext().Roles.ToArray(), "nwp_user")>-1 || Array.IndexOf(siteToken.GetSecurityContext().Roles.ToArray(), "customer_user")>-1)
            {
                if(requestStatus!=null && !string.IsNullOrEmpty(requestStatus))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            
            // Callers with neither role may set any status.
            return true;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
