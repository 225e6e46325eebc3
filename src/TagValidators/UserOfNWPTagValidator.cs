/*
 * Validates a Connection whose ChildEntityID must be an existing User and whose ParentEntityID
 * must be an existing NetworkPartner or Customer, tagged "User-Of-NWP". Four independent rules
 * check the tag array and then each end against the repository. All of them run, so one call can
 * return several errors. Other entity types pass unchecked, and IsSatisfiedby runs the rules
 * through Validate.
 */
using System.Linq;
using Selise.Ecap.Entities.PrimaryEntities;
using Selise.Ecap.Entities.PrimaryEntities.Security;
using Selise.Ecap.Entities.PrimaryEntities.SAA;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators
{
    public class UserOfNWPTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public UserOfNWPTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Tags is checked by two separate rules, so a null or empty array reports both
                // "Must have at least one tag" and "Tag must be valid".
                RuleFor(model => ((Connection)model).Tags).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeOfPositiveLength).WithMessage("Must have at least one tag");

                RuleFor(model => ((Connection)model).Tags).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ObligeAccepedTags).WithMessage("Tag must be valid");

                RuleFor(model => ((Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingNetworkPartnerOrCustomer).WithMessage("NetworkPartner or Customer Must Exist");

                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingUser).WithMessage("Child Must Exist");
            });
        }

        /// <summary>
        /// Both lookups always run, even when the first one finds a NetworkPartner, and a match in
        /// either passes.
        /// </summary>
        private bool BeAnExistingNetworkPartnerOrCustomer(string companyId)
        {
            var network = (NetworkPartner)validationRepository.GetFullItemById(companyId, "NetworkPartner", typeof(NetworkPartner));
            var customer = (Customer)validationRepository.GetFullItemById(companyId, "Customer", typeof(Customer));
            return network != null || customer!= null;
        }

        private bool BeAnExistingUser(string userId)
        {
            var user = (User)validationRepository.GetFullItemById(userId, "User", typeof(User));
            return user != null;
        }

        private bool BeOfPositiveLength(string[] tags)
        {
            // The property pattern gives false for both a null array and a zero-length array.
            return tags is { Length: > 0 };
        }

        private bool ObligeAccepedTags(string[] tags)
        {
            // The match is exact and case-sensitive: ["User-Of-NWP", "x"] passes, while
            // ["user-of-nwp"] fails.
            return tags != null && tags.Any(t => "User-Of-NWP" == t);
        }

        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
