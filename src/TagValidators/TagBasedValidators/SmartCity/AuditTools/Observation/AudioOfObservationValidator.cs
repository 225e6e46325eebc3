/*
 * Checks a Connection meant to link an Observation, as parent, to a stored File, as child. The
 * constructor registers three rules in order: a logged-in check against the injected security
 * context, a lookup of ParentEntityID as an Observation, and a lookup of ChildEntityID as a File.
 * Callers run them through IsSatisfiedby, which returns the FluentValidation result holding any
 * messages set here.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Framework.Contracts;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;


namespace TagValidators.TagBasedValidators.SmartCity.AuditTools.Observation
{
    public class AudioOfObservation : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;
        public AudioOfObservation(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this._validationRepository = validationRepository;
            this._ecapLogger = ecapLogger;
            this._siteToken = siteToken;
            // Each rule carries one check, so StopOnFirstFailure only scopes that single rule;
            // rules run in the order registered, with login first.
            this.RuleFor(model => ((Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist).WithMessage("There is no Site Map for this parent id (AudioOfObservation)");
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist).WithMessage("There is no file for this child id (AudioOfObservation)");

        }
        /// <summary>
        /// Looks the child id up under the "File" entity name; a null result fails the rule, while
        /// a returned object of another type would make the cast throw instead.
        /// </summary>
        private bool ChildExist(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            var friend = (File)this._validationRepository.GetFullItemById((connection.ChildEntityID), "File", typeof(File));

            if (friend == null)
                return false;
            return true;
        }

        /// <summary>
        /// Same pattern as ChildExist, using the parent id and the "Observation" entity name.
        /// </summary>
        private bool ParentExist(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            var friend = (Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Observation)this._validationRepository.GetFullItemById(connection.ParentEntityID, "Observation", typeof(Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity.Observation));

            if (friend == null)
                return false;
            return true;
        }
        private bool NotSameId(EntityBase arg1)
        {
            var connection = (Connection)arg1;
            return (connection.ParentEntityID != connection.ChildEntityID);

        }
        private bool IsNotNullOrEmpty(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }
        /// <summary>
        /// Bound through the two-argument Must, so arg1 is the whole Connection and arg2 the
        /// ChildEntityID value; both are ignored and only a null UserId fails.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            if (this._siteToken.UserId == null)
                return false;
            return true;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Connection entity)
        {
            return this.Validate(entity);

        }
    }
}
