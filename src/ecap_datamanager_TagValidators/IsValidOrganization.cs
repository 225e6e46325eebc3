/*
 * Validates a Client before it is accepted. The constructor registers FluentValidation rules: the
 * caller must have a user id, and name, street, city, zip and identifier must be present. Name and
 * identifier must stay within 50 characters and the address within 256, and no other stored Client
 * may already use the same name or identifier. IsSatisfiedby runs every rule on one entity and
 * returns all failures together, because CascadeMode.Stop only ends the chain inside a single
 * RuleFor.
 */
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using System;

namespace TagValidators
{
    public class IsValidOrganization : ITagSpecificValidator<Client>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsValidOrganization(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The property value is ignored; the rule only asks the security context whether a
            // user id is present, so an anonymous caller fails here whatever the name.
            RuleFor(model => model.ClientName).Cascade(CascadeMode.Stop)
                .Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsValidOrganization)");

            // WithMessage binds only to NotEmpty: a null name fails NotNull with the library's
            // default text and Stop skips NotEmpty, while an empty string gets this message.
            RuleFor(model => model.ClientName).Cascade(CascadeMode.Stop)
	            .NotNull().NotEmpty().WithMessage("Client name require (IsValidOrganization)");
            // Null passes here because the required rule above already reports it; a 50-character
            // name passes and a 51-character one fails.
            RuleFor(model => model.ClientName).Must(name => (name == null) || !(name.Length > 50))
            .WithMessage("Client name length should not be greater than 50");

            RuleFor(model => model.Address).Cascade(CascadeMode.Stop)
                .Must(IsValidAddress).WithMessage("Address length should not be greater than 256");
     
            RuleFor(model => model.Street).Cascade(CascadeMode.Stop)
                .NotNull().NotEmpty().WithMessage("Street is required (IsValidOrganization)");
            RuleFor(model => model.City).Cascade(CascadeMode.Stop)
                .NotNull().NotEmpty().WithMessage("City is required (IsValidOrganization)");
            RuleFor(model => model.Zip).Cascade(CascadeMode.Stop)
                .NotNull().NotEmpty().WithMessage("Zip is required (IsValidOrganization)");

            RuleFor(model => model.ClientIdentifier).Cascade(CascadeMode.Stop)
                .NotNull().NotEmpty().WithMessage("ClientIdentifier require (IsValidOrganization)");
            RuleFor(model => model.ClientIdentifier).Must(name => (name == null) || !(name.Length > 50))
            .WithMessage("ClientIdentifier length should not be greater than 50");

            // Both uniqueness rules take the whole Client because they need its ItemId as well as
            // the value being checked.
            RuleFor(model => model).Cascade(CascadeMode.Stop)
                .Must(OrganizationNameExist).WithMessage("Organization name already exist.");
            RuleFor(model => model).Cascade(CascadeMode.Stop)
                .Must(OrganizationIdentifierExist).WithMessage("Organization identifier already exist.");
        }

        public override ValidationResult IsSatisfiedby(Client entity)
        {
            return Validate(entity);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }

        private bool IsValidAddress(string adress)
        {
            if (!string.IsNullOrEmpty(adress) && adress.Length > 256)
                return false;
            return true;
        }

        private bool OrganizationNameExist(EntityBase entity)
        {
            Client organization = entity as Client;
            if (organization.ClientName == null)
                return true;
            // The name is lowercased before the lookup against the ClientNameMirror property; a
            // missing name returned true above so that only the required rule reports it.
            Client dbObj = (Client)validationRepository.GetFullItemByPropertyName(organization.ClientName.ToLower(), "Client", typeof(Client), "ClientNameMirror");
            if (dbObj == null)
                return true;
            
            // A match passes only when it is this same record, so re-saving an existing Client
            // keeps its own name, while a different ItemId with the same name fails.
            return dbObj.ItemId == organization.ItemId;
        }

        private bool OrganizationIdentifierExist(EntityBase entity)
        {
            Client organization = entity as Client;
            if (organization.ClientIdentifier == null)
                return true;
            // Same pattern as the name check, using the lowercased identifier against
            // ClientIdentifierMirror.
            Client dbObj = (Client)validationRepository.GetFullItemByPropertyName(organization.ClientIdentifier.ToLower(), "Client", typeof(Client), "ClientIdentifierMirror");
            if (dbObj == null)
                return true;

            return dbObj.ItemId == organization.ItemId;
        }
    }
}
