/*
 * Checks a link record between a ContactPerson parent and a File child, and also requires a
 * signed-in user. The constructor registers the rules under a condition on the exact runtime type
 * Connection, and IsSatisfiedby evaluates them all through Validate. The four rules are
 * independent chains, so one record can gather several messages at once, and entities of any other
 * type pass with an empty error list.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SB;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.StorageService;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.TagBasedValidators.SB
{
    public class FileOfDeclaratContactPerson : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;

        private readonly ISimpleLogger ecapLogger;

        /// <summary>
        /// Only IsLoginUser reads this field, and it treats a null UserId as meaning no user is
        /// signed in.
        /// </summary>
        readonly SecurityContext siteToken;

        public FileOfDeclaratContactPerson(IValidationRepository validationRepository,ISimpleLogger ecapLogger,SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection), () =>
            {
                // Because the rule selects ChildEntityID, FluentValidation calls the two-argument
                // IsLoginUser with the record and that ID, but neither value changes the outcome.
                RuleFor(model =>
                    ((Dalsalix.Ecap.Entity.Connection)model).ChildEntityID)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
                RuleFor(model =>
                        (Dalsalix.Ecap.Entity.Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsParentEntityExist).WithMessage("Parent entity does not exist for this id");
                RuleFor(model =>
                        (Dalsalix.Ecap.Entity.Connection)model)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsChildEntityExist).WithMessage("Child entity does not exist for this id");
                   RuleFor(model =>
                        (Dalsalix.Ecap.Entity.Connection)model)
                   .Cascade(CascadeMode.StopOnFirstFailure)
                   .Must(NotSameId).WithMessage("Parent and child id are same");
            });
        }

        /// <summary>
        /// Both arguments are ignored, and the answer depends only on siteToken. Every record
        /// validated with the same context therefore gets the same result.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        private bool IsParentEntityExist(EntityBase arg1)
        {
            var recod = arg1 as Connection;
            // The parent must resolve as a ContactPerson item. A null lookup fails the rule with
            // the parent message, and a non-null item of another type would throw at the cast.
            var r = (ContactPerson)validationRepository.GetFullItemById(recod.ParentEntityID, "ContactPerson", typeof(ContactPerson));
            return r != null;
        }
        private bool IsChildEntityExist(EntityBase arg1)
        {
            var recod = arg1 as Dalsalix.Ecap.Entity.Connection;
            // The child is looked up under the File key. A null result makes this rule fail
            // independently of the parent check.
            var r = (File)validationRepository.GetFullItemById(recod.ChildEntityID, "File", typeof(File));
            return r != null;
        }
        /// <summary>
        /// ChildEntityID feeds IsLoginUser's string parameter, so the IDs are strings and !=
        /// compares them ordinally. For example, "7" and "7" fail the rule, while "A7" and "a7"
        /// pass.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var recod = arg1 as Connection;
            return recod.ParentEntityID != recod.ChildEntityID;
        }
        /// <summary>
        /// This delegates to Validate, so the returned result lists every failed rule's message in
        /// the order the rules were registered.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
