/*
 * Checks a Connection that links a Person parent to a File child, using FluentValidation rules
 * registered in the constructor. The rules run only when the entity's runtime type is exactly
 * Connection, so any other type gets no failures. The existence and duplicate checks call the
 * validation repository, which means one validation can make several repository calls.
 * IsSatisfiedby is the entry point and collects the messages of the rules that fail.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using File = Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService.File;
using Person = Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService.Person;
namespace TagValidators.TagBasedValidators
{
    public class ProfileImageOfPerson : ITagSpecificValidator
    {
        private readonly SecurityContext siteToken;
        private readonly ISimpleLogger ecapLogger;
        private readonly IValidationRepository validationRepository;

        public ProfileImageOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.siteToken = siteToken;
            this.ecapLogger = ecapLogger;
            this.validationRepository = validationRepository;

            // GetType() == typeof(Connection) is an exact type match, so a subclass of Connection
            // would skip all of these rules.
            When(model => model.GetType() == typeof(Connection),
                () =>
                {
                    // These rules hang off ParentEntityID only to have a rule to attach to. Each
                    // predicate reads the Connection from its first argument and ignores the
                    // property value passed as the second.
                    RuleFor(model => (model as Connection).ParentEntityID)
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                    RuleFor(model => (model as Connection).ParentEntityID)
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                .Must(IsConnectionAlreadyExist)
                                .WithMessage("Connection already exists");
                    RuleFor(model => (model as Connection).ParentEntityID)
                                .Cascade(CascadeMode.StopOnFirstFailure)
                                .Must(IsParentChildNameValid)
                                .WithMessage("ParentName or ChildName is invalid for this Tag");
                    RuleFor(model => (model as Connection).ParentEntityID)
                               .Cascade(CascadeMode.StopOnFirstFailure)
                               .Must(Personexist).WithMessage("Person does not exist with provided id");

                    RuleFor(model => (model as Connection).ParentEntityID)
                               .Cascade(CascadeMode.StopOnFirstFailure)
                               .Must(FileExist).WithMessage("File does not exist with provided id");


                    // Targets the whole Connection so that NotSameId can compare both ids. For
                    // example, parent "a1" with child "a1" fails.
                    RuleFor(model => model as Connection).Cascade(CascadeMode.StopOnFirstFailure)
                                .Must(NotSameId).WithMessage("Parent and child id are same");
                });
        }
        private bool NotSameId(EntityBase arg1) => (arg1 as Connection).ParentEntityID != (arg1 as Connection).ChildEntityID;
        /// <summary>
        /// Both names must match exactly and case-sensitively, with Person as the parent and File
        /// as the child. A parent name of "person" fails.
        /// </summary>
        private bool IsParentChildNameValid(EntityBase arg1, string arg2) => (arg1 as Connection).ParentEntityName == "Person" && (arg1 as Connection).ChildEntityName == "File";
        /// <summary>
        /// Inverts the repository answer, so the rule passes only when no connection with the same
        /// names and ids exists yet.
        /// </summary>
        private bool IsConnectionAlreadyExist(EntityBase arg1, string arg2) => !validationRepository.IsConnectionExists((arg1 as Connection).ParentEntityName, (arg1 as Connection).ParentEntityID, (arg1 as Connection).ChildEntityName, (arg1 as Connection).ChildEntityID);
        /// <summary>
        /// Passes for any signed-in user and does not compare UserId with the parent id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2) => siteToken.UserId != null;
        private bool Personexist(EntityBase arg1, string arg2)
        {
            // Looks up the parent id as a Person. A null result fails the rule.
            var person = (Person)validationRepository.GetFullItemById((arg1 as Connection).ParentEntityID, "Person", typeof(Person));
            return person != null;
        }
        private bool FileExist(EntityBase arg1, string arg2)
        {
            // Reads ChildEntityID, not the ParentEntityID value that this rule is attached to.
            var File = (File)validationRepository.GetFullItemById((arg1 as Connection).ChildEntityID, "File", typeof(File));
            return File != null;
        }
        /// <summary>
        /// Delegates to FluentValidation's Validate, which runs the rules registered in the
        /// constructor.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
