/*
 * Checks that a Person can be treated as a client contact. The constructor registers
 * FluentValidation rules once, and IsSatisfiedby runs them all through Validate, which collects
 * every failure into one ValidationResult. The login rule on ItemId reads the injected
 * SecurityContext, so the same person can pass or fail depending on who is signed in.
 */
using Selise.Ecap.Entity;
using Selise.Ecap.Framework;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.SimpleLogger.Contracts;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using FluentValidation;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.SmartCity.Veldedor {
    public class IsAClientContact : ITagSpecificValidator<Person> {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken; // siteToken

        public IsAClientContact(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken) {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;

            // Each RuleFor is independent, so a missing name and a missing user both appear in the
            // result. StopOnFirstFailure only stops the later checks within a single chain.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user (IsAClient)");
            RuleFor(model => model.FirstName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("first Name require (IsAClient)");
            RuleFor(model => model.LastName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Last Name require (IsAClient)");
            RuleFor(model => model.PhoneNumber).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Phone number require (IsAClient)");
            RuleFor(model => model.Email).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty().WithMessage("Email Name require (IsAClient)");
        }

        /// <summary>
        /// Both arguments are ignored: the rule passes whenever the security context carries any
        /// non-null UserId, whatever ItemId holds.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) {
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Person entity) {
            return Validate(entity);
        }
    }
}
