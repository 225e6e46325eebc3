/*
 * Validates a Connection that links a ReportInformation parent to an Organization child, and
 * rejects it unless a user is signed in, both ends exist in the repository and the two ids differ.
 * The constructor registers four separate rules inside a When block, so they apply only to an
 * entity whose runtime type is exactly Connection, and any other entity passes with no failures.
 * Each rule is its own chain, so a failed sign-in check does not stop the repository lookups.
 * IsSatisfiedby runs every registered rule through Validate and returns the collected failures.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLPC;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity
{
    public class ReportOfOrganizaiton : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;
        public ReportOfOrganizaiton(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // The comparison is on the exact type, so an entity of a type derived from Connection
            // also skips these rules.
            When(model => model.GetType() == typeof(Connection), () =>
            {
                RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentReportInformationExist).WithMessage("There is no report information for this parent id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildOrganizationExist).WithMessage("There is no organization for this child id");
                RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }


        private bool ParentReportInformationExist(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            // A null result means no ReportInformation exists for ParentEntityID, and the rule
            // fails with the parent message.
            ReportInformation entity = (ReportInformation)validationRepository.GetFullItemById(model.ParentEntityID, "ReportInformation", typeof(ReportInformation));
            return entity != null;
        }
        private bool ChildOrganizationExist(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            Organization entity = (Organization)validationRepository.GetFullItemById(model.ChildEntityID, "Organization", typeof(Organization));
            return entity != null;
        }
        private bool NotSameId(EntityBase arg1)
        {
            Connection model = arg1 as Connection;
            return model.ParentEntityID != model.ChildEntityID;
        }
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        /// <summary>
        /// This two-argument Must form receives the whole entity and the selected property value,
        /// but both are ignored; only a non-null UserId on the security context counts as signed
        /// in.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.UserId != null; ;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
