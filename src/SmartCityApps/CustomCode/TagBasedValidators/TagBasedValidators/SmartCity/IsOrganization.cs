using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC;

namespace TagValidators.TagBasedValidators.SmartCity
{/// <summary> Validator for IsOrganization</summary>
    public class IsOrganizaiton : ITagSpecificValidator
    {
        // ecapLogger can be use to print log into database. Monitoring system can read the log
        // validationRepository can be used to fetch data from database
        // siteToken Includes different properties of current connected site. 
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        /// <summary> inject validationRepository, ecapLogger, siteToken using DI</summary>
        public IsOrganizaiton(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            /// You can execute a validator depending on the type of model. just write the following code with full name of the entity.
            When(model => model.GetType() == typeof(Organization), () =>
            {
                // Write your Validation logic here
                RuleFor(model => ((Organization)model).Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                // Name gets two separate rule chains, so a missing user and an empty name are both
                // reported against Name.
                RuleFor(model => ((Organization)model).Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.NAME");  
                      
                RuleFor(model => ((Organization)model).ContactPerson)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.CONTACTPERSON");  
                      
                RuleFor(model => ((Organization)model).ContactPersonEmail)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.CONTACTPERSONEMAIL"); 
                       
                RuleFor(model => ((Organization)model).ContactPersonDesignation)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.CONTACTPERSONDESIGNATION");  
            });
            
        }
		
		// write your own methods here
        private bool IsNotNullOrEmpty(string arg)
        {
            // Only null or zero-length strings fail. Whitespace-only values pass.
            return !string.IsNullOrEmpty(arg);
        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // The result depends only on siteToken, never on the entity or the Name value. The
            // error is still attached to Name.
            return (siteToken.UserId != null);
        }
        /// <summary> Execute the validator </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// Rules run only when the runtime type is exactly Organization. Any other type,
			// subclasses included, passes with no errors.
			return Validate(entity);
		}
    }
}
