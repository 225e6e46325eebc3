using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Entity;
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;

// Add more namespaces like following as required
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.Security;

using System.Linq;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;

// Namespace should be changed according to your validator name
namespace TagValidators.TagBasedValidators.SmartCity
{
    /// <summary>
    /// Validates ReportInformation: it requires a non-null current UserId and non-empty ReportName,
    /// ReportType, Legend and QueryInfo.
    /// </summary>
    public class IsReportInformation : ITagSpecificValidator
    {
        // ecapLogger can be use to print log into database. Monitoring system can read the log
        // validationRepository can be used to fetch data from database
        // siteToken Includes different properties of current connected site. 
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        /// <summary> inject validationRepository, ecapLogger, siteToken using DI</summary>
        public IsReportInformation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            /// You can execute a validator depending on the type of model. just write the following code with full name of the entity.
            When(model => model.GetType() == typeof(ReportInformation), () =>
            {
                // Write your Validation logic here
                RuleFor(model => ((ReportInformation)model).ReportName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                // ReportName gets two separate rule chains, so a missing user and an empty name
                // are both reported against ReportName.
                RuleFor(model => ((ReportInformation)model).ReportName)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.REPORTNAME");  
                      
                RuleFor(model => ((ReportInformation)model).ReportType)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.REPORTTYPE");  
                      
                RuleFor(model => ((ReportInformation)model).Legend)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.LEGEND"); 
                       
                RuleFor(model => ((ReportInformation)model).QueryInfo)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.QUERYINFO");  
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
            // The result depends only on siteToken, never on the entity or the ReportName value.
            return (siteToken.UserId != null);
        }
        /// <summary> Execute the validator </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
		{
			// Rules run only when the runtime type is exactly ReportInformation. Any other type,
			// subclasses included, passes with no errors.
			return Validate(entity);
		}
    }
}
