/*
 * Validates a ReportInformation entity: the caller must be logged in, and ReportName, ReportType,
 * Legend and QueryInfo must each be non-null and non-empty. The rules sit inside a When guard on
 * the exact runtime type, so IsSatisfiedby returns a result with no errors for any other entity.
 */
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.Entities.PrimaryEntities.SmartCity;
using Selise.Ecap.GraphQL.TagValidator;
using FluentValidation;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsReportInformation : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsReportInformation(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(ReportInformation), () =>
            {
                RuleFor(model => ((ReportInformation)model).ReportName).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                // The message strings are passed through as given. A value made only of spaces
                // passes, because IsNullOrEmpty does not trim, so " " returns true here.
                RuleFor(model => ((ReportInformation)model).ReportName).Cascade(CascadeMode.Stop).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.REPORTNAME");
                RuleFor(model => ((ReportInformation)model).ReportType).Cascade(CascadeMode.Stop).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.REPORTTYPE");
                RuleFor(model => ((ReportInformation)model).Legend).Cascade(CascadeMode.Stop).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.LEGEND");
                RuleFor(model => ((ReportInformation)model).QueryInfo).Cascade(CascadeMode.Stop).Must(IsNotNullOrEmpty).WithMessage("ORG.REQUIRED_MSG.QUERYINFO");
            });
        }
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Both arguments are ignored; only a non-null UserId in the security context lets the
            // login rule pass.
            return siteToken.GetSecurityContext().UserId != null;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
