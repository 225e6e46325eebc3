using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entity;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure;

using Selise.AppSuite.DataDefination.Core.PrimaryEntities.Alfred;

// Add more namespaces like following as required
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.Security;

using System.Linq;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SAA;


// Namespace should be changed according to your validator name
namespace TagValidators.TagBasedValidators
{
    /// <summary> Validator for UserOfNWP</summary>
    public class UserOfNWPTagValidator : ITagSpecificValidator
    {
        // ecapLogger can be use to print log into database. Monitoring system can read the log
        // validationRepository can be used to fetch data from database
        // siteToken Includes different properties of current connected site. 
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
		
        /// <summary> inject validationRepository, ecapLogger, siteToken using DI</summary>
        public UserOfNWPTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            /// You can execute a validator depending on the type of model. just write the following code with full name of the entity.
            When(model => model.GetType() == typeof(Connection), () =>
            {
               // Write your Validation logic here

				RuleFor(model => ((Connection) model).Tags)
			          .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeOfPositiveLength).WithMessage("Must have at least one tag");

                // "User-Of-NWP" must be among the tags, and other tags may sit beside it. Null
                // Tags fail both this rule and the length rule, so two errors are reported.
                RuleFor(model => ((Connection) model).Tags)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ObligeAccepedTags).WithMessage("Tag must be valid");
                    
                // The same id is accepted if it names either a NetworkPartner or a Customer.
                RuleFor(model => ((Connection) model).ParentEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingNetworkPartnerOrCustomer).WithMessage("NetworkPartner or Customer Must Exist");

                RuleFor(model => ((Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(BeAnExistingUser).WithMessage("Child Must Exist");

            });
        }

		// write your own methods here
        private bool BeAnExistingNetworkPartnerOrCustomer(string companyId)
        {
	        var networkPartner = (NetworkPartner)validationRepository.GetFullItemById(companyId,"NetworkPartner",typeof(NetworkPartner));
            // Both lookups always run, even when a NetworkPartner was already found.
            var customer = (Customer)validationRepository.GetFullItemById(companyId, "Customer", typeof(Customer));
            return networkPartner != null || customer != null;
        }
        private bool BeAnExistingUser(string userId)
        {
            var user = (User)validationRepository.GetFullItemById(userId, "User", typeof(User));
            return user != null;
        }
        private bool BeOfPositiveLength(string[] tags)
        {
            // Null and empty arrays both fail.
            return tags != null && tags.Length > 0;
        }
        private bool ObligeAccepedTags(string[] tags)
        {
            // String == compares ordinally, so the tag must match in exact case.
            return tags != null && tags.Any(t => "User-Of-NWP" == t);
        }

        /// <summary> Execute the validator </summary>
		public override ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// Rules run only when the runtime type is exactly Connection. Any other type,
			// subclasses included, passes with no errors.
			return Validate(entity);
		}
    }
}
