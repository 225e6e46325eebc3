/*
 * Validates a Client (an organization) before it is saved, using FluentValidation rules registered
 * in the constructor. The rules check a logged-in user, the required name, identifier, street,
 * city and zip, and length caps of 50 on the name and identifier and 256 on the address. Two
 * whole-entity rules then query the validation repository to reject a name or identifier already
 * used by a different client. IsSatisfiedby runs all rules through Validate, so a single call can
 * return several failures together.
 */
using System;
using System.Linq;
using FluentValidation;
using Dalsalix.Ecap.Contracts.ORM.Repositories;
using Dalsalix.Ecap.Framework.Domain.ValueObjects;
using Dalsalix.Ecap.Infrastructure.Exceptions;
using Dalsalix.Ecap.Contracts.Services.SiteSetting;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Microsoft.CSharp.RuntimeBinder;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidOrganization : ITagSpecificValidator<Client>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;


        public IsValidOrganization(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // The outcome depends only on whether the security context has a UserId; the client
            // name is ignored.
            RuleFor(model => model.ClientName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidOrganization)");
            RuleFor(model => model.ClientName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Client name require (IsValidOrganization)");
            // Null is let through so that the required-name rule reports a missing name instead.
            // Fifty characters pass and fifty-one fail.
            RuleFor(model => model.ClientName).Must((name) => name == null || name.Length <= 50).WithMessage("Client name length should not be greater than 50");
            // An empty or absent address is allowed, while Street, City and Zip below are each
            // required.
            RuleFor(model => model.Address).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsValidAddress).WithMessage("Address length should not be greater than 256");
            RuleFor(model => model.Street).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull().NotEmpty().WithMessage("Street is required (IsValidOrganization)");  
            RuleFor(model => model.City).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull().NotEmpty().WithMessage("City is required (IsValidOrganization)"); 
            RuleFor(model => model.Zip).Cascade(CascadeMode.StopOnFirstFailure)
                .NotNull().NotEmpty().WithMessage("Zip is required (IsValidOrganization)");       
            RuleFor(model => model.ClientIdentifier).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("ClientIdentifier require (IsValidOrganization)");
            RuleFor(model => model.ClientIdentifier).Must((name) => name == null || name.Length <= 50).WithMessage("ClientIdentifier length should not be greater than 50");
            // These rules target the whole model because they need both the entered value and the
            // ItemId to tell an update of the same record from a clash with another one.
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(OrganizationNameExist)
                .WithMessage("Organization name already exist.");
            RuleFor(model => model).Cascade(CascadeMode.StopOnFirstFailure).Must(OrganizationIdentifierExist)
                .WithMessage("Organization identifier already exist.");
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Client entity)
        {
            return Validate(entity);
        }

        private bool IsValidAddress(string adress)
        {
            if (!String.IsNullOrEmpty(adress))
            {
                if (adress.Length > 256)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true, meaning no conflict, when the name is null, when no stored client matches,
        /// or when the match is this same record. For example, saving "North Depot" while a
        /// different client's name mirror holds "north depot" returns false.
        /// </summary>
        private bool OrganizationNameExist(EntityBase entity)
        {
            var newObj = entity as Client;
            if (newObj.ClientName == null)
            {
                return true;
            }
            // The name is lowercased and matched against the ClientNameMirror property, which
            // gives a case-insensitive comparison only if that mirror stores lowercase values.
            var existingObj = (Client)validationRepository.GetFullItemByPropertyName(newObj.ClientName.ToLower(), "Client", typeof(Client), "ClientNameMirror");
            if (existingObj is null)
            {
                return true;
            }
            // A match with the same ItemId is the record being edited, so re-saving an unchanged
            // name passes.
            if (((EntityBase)existingObj).ItemId == ((EntityBase)newObj).ItemId)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Follows the same steps as the name check, but looks up the lowercased identifier against
        /// ClientIdentifierMirror.
        /// </summary>
        private bool OrganizationIdentifierExist(EntityBase entity)
        {
            var newObj = entity as Client;
            if (newObj.ClientIdentifier == null)
            {
                return true;
            }
            var existingObj = (Client)validationRepository.GetFullItemByPropertyName(newObj.ClientIdentifier.ToLower(), "Client", typeof(Client), "ClientIdentifierMirror");
            if (existingObj is null)
            {
                return true;
            }
            if (((EntityBase)existingObj).ItemId == ((EntityBase)newObj).ItemId)
            {
                return true;
            }
            return false;
        }
    }
}
