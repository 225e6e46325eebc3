/*
 * Validates connections linking a ClientSite parent to a Person child, which the failure message
 * calls the auditor. Unlike the other validators here it is not typed to Connection: it accepts
 * any EntityBase and wraps its rules in a When block that applies only when the runtime type is
 * exactly Connection. Inside that block three checks run: a UserId must be present, ParentEntityID
 * must resolve to a ClientSite and ChildEntityID must resolve to a Person through the repository.
 * For any other entity type no rule runs and Validate returns a result with no errors.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.ClientSite
{
    [ValidationTag("AuditorOfClientSite")]
    public class AuditorOfClientSite : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public AuditorOfClientSite(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
                                      SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;


            // The check uses GetType() equality, so a subclass of Connection also skips every
            // rule. This guard is what keeps the (Connection) casts inside from throwing.
            When(model => model.GetType() == typeof(Connection), () =>
                                                                     {
                                                                         // Because the validator is typed to EntityBase, each
                                                                         // rule casts the model before reading Connection
                                                                         // members.
                                                                         RuleFor(model => ((Connection)model).ChildEntityID).Cascade(
                                                                             CascadeMode.StopOnFirstFailure).Must(
                                                                                 IsLoginUser).WithMessage(
                                                                                     "You are not LoggedIn user");



                                                                         RuleFor(model => (Connection)model).Cascade(
                                                                             CascadeMode.StopOnFirstFailure).Must(
                                                                                 ParentExist).WithMessage(
                                                                                     "There is no client site for this parent id");

                                                                         RuleFor(model => (Connection)model).Cascade(
                                                                             CascadeMode.StopOnFirstFailure).Must(
                                                                                 ChildExist).WithMessage(
                                                                                     "There is no auditor for this child id");

                                                                     });

        }

        /// <summary>
        /// Called only inside the When block, so arg1 is a Connection and the as-cast does not
        /// yield null here.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connectionObject = arg1 as Connection;
            var s =
                (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite)
                validationRepository.GetFullItemById(connectionObject.ParentEntityID, "ClientSite",
                                                     typeof (Selise.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.ClientSite));
            return s != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connectionObject = arg1 as Connection;

            // Finding a Person by ChildEntityID is enough; no further property of the person is
            // checked.
            var s = (Person)validationRepository.GetFullItemById(connectionObject.ChildEntityID, "Person",
                                                                 typeof(Person));
            return s != null;
        }

        private bool NotSameId(EntityBase arg1)
        {
            var connectionObject = arg1 as Connection;
            return connectionObject.ParentEntityID != connectionObject.ChildEntityID;
        }

        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        /// <summary>
        /// Both arguments are ignored; a non-null UserId on the security context is the whole test.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }

        /// <summary>
        /// Example: a non-Connection entity gets IsValid true with zero errors because the When
        /// condition is false. A Connection with both ids found and a UserId present also gets zero
        /// errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
