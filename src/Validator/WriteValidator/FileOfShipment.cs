/*
 * Validates a Connection that ties a Shipment parent to a File child before it is written. The
 * constructor sets up three separate rule chains: the caller must be logged in, ParentEntityID
 * must resolve to a stored Shipment, and ChildEntityID must resolve to a stored File.
 * IsSatisfiedby applies them together with Validate, so the result may list several failures, and
 * both lookups run even for a caller who isn't logged in.
 */
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.Entities.PrimaryEntities.StorageService;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using MongoDB.Driver;
using MongoDB.Bson;
using System.Web;
using FluentValidation;
using FluentValidation.Results;
using Microsoft.Extensions.Logging;

namespace TagValidators
{
    public class FileOfShipment : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public FileOfShipment(IValidationRepository validationRepository,
            ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            // The login rule hangs on ChildEntityID, but it reads the security context, not that
            // value.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
           .Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no File for this parent id(File-Of-Shipment)");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no Shipment for this child id(File-Of-Shipment)");
            
        }

        private bool ParentExist(EntityBase arg1)
        {
            var file = arg1 as Connection;
            // The rule fails on a null result, and also on an object that isn't a Shipment,
            // because the `as` cast then yields null.
            var isExist = validationRepository.GetFullItemById(file.ParentEntityID, "Shipment", typeof(Shipment)) as Shipment;
            if (isExist == null)
                return false;
            return true;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var file = arg1 as Connection;
            var isExist = validationRepository.GetFullItemById(file.ChildEntityID, "File", typeof(File)) as File;
            if (isExist == null)
                return false;
            return true;
        }


        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.GetSecurityContext().UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            return Validate(entity);
        }

    }
}
