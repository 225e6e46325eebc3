/*
 * Checks a Connection before it is accepted, using three independent rules: a signed-in user must
 * exist, and the repository must return an item for the parent id and for the child id. Each
 * existence predicate casts the connection, asks the repository for one concrete type and treats a
 * null result as failure. Callers use IsSatisfiedby, which runs every rule registered in the
 * constructor.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Entity.Constants;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.Constants.GermanRailway;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.Framework;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.GermanRailway;

namespace TagValidators.TagBasedValidators.SmartCity.GalriDor
{
    public class ChapterForMinute : ITagSpecificValidator<Connection>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger zalvalorLogger;
        private readonly SecurityContext siteToken;

        public ChapterForMinute(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.zalvalorLogger = zalvalorLogger;
            this.siteToken = siteToken;

            // The predicate reads neither the validated object nor ChildEntityID; the property
            // only gives FluentValidation something to attach the rule to.
            RuleFor(model => model.ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
               .WithMessage("You are not LoggedIn user");
            // Each rule has a single Must, so StopOnFirstFailure affects only its own chain; it
            // does not make this rule skip the child check below.
            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ParentExist)
                .WithMessage("There is no Chapter for this parent id(Chapter-For-Minute)");

            RuleFor(model => (Connection)model).Cascade(CascadeMode.StopOnFirstFailure).Must(ChildExist)
                .WithMessage("There is no Minute for this child id(Chapter-For-Minute)");

        }

        private bool ParentExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The parent id must resolve to a Minute. A null repository result makes the rule fail
            // with the message given above.
            var existed = (Minute)validationRepository.GetFullItemById(connection.ParentEntityID, "Minute", typeof(Minute));
            return existed != null;
        }

        private bool ChildExist(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            // The child id must resolve to a Chapter. For example, if the id matches no stored
            // Chapter, the repository returns null and this returns false.
            var existed = (Chapter)validationRepository.GetFullItemById(connection.ChildEntityID, "Chapter", typeof(Chapter));
            return existed != null;
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // Only whether UserId is null matters; its value is not compared to anything.
            return siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Connection entity)
        {
            // Hands the connection to the inherited Validate, so the result holds one error per
            // failed rule, in registration order.
            return Validate(entity);
        }
    }
}
