/*
 * Checks a connection from a NetworkPartner to a logo File: the parent id must resolve to a
 * NetworkPartner and the child id to a File in the repository. Both rules sit inside a When that
 * tests the exact runtime type, so any other entity, including a subclass of Connection, skips
 * them. IsSatisfiedby runs the rules through the inherited Validate.
 */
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
    // Validator for IsLogoForNetworkPartner
    public class IsLogoForNetworkPartner : ITagSpecificValidator
    {
        
        private readonly ISecurityContextProvider siteToken;

        private readonly IValidationRepository validationRepository;
        public IsLogoForNetworkPartner(IValidationRepository validationRepository, 
            ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                DefaultValidatorExtensions.Must<EntityBase, string>(this.RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure), this.IsExistNetworkPartner)
            .WithMessage("NetworkParter does not exist");
        // Both rules select ParentEntityID only to attach to it; this one reads ChildEntityID from
        // the model and ignores the selected value.
        DefaultValidatorExtensions.Must<EntityBase, string>(this.RuleFor(model=>((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure), this.IsExistFile)
            .WithMessage("File does not exist");
            });

          
        }
        
        private bool IsExistFile(EntityBase arg1, string arg)
        {
            Connection model = arg1 as Connection;
            // Any non-null item from the File store counts as the logo; its content or type is not
            // inspected.
            return (File)validationRepository.GetFullItemById(model.ChildEntityID, "File", typeof(File)) != null;
        }
        
        private bool IsExistNetworkPartner(EntityBase arg1, string arg)
        {
            Connection model = arg1 as Connection;
            // The lookup uses the NetworkPartner store with the parent id; the connection's own
            // parent and child entity names are never compared.
            return (NetworkPartner)validationRepository.GetFullItemById(model.ParentEntityID, "NetworkPartner", typeof(NetworkPartner)) != null;
        }

        
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return this.Validate(entity);
        }
    }
}
