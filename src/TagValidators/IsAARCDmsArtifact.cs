/*
 * Tag validator for DmsArtifact. Its exact-type condition block registers no rules, so
 * IsSatisfiedby returns whatever FluentValidation's Validate gives for an empty rule set.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.Arc.ArcDms;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;

namespace TagValidators
{
    public class IsAARCDmsArtifact : ITagSpecificValidator<DmsArtifact>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAARCDmsArtifact(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // Only an object whose runtime type is exactly DmsArtifact enters this block, and the
            // block is empty, so no check runs either way.
            When(model => model.GetType() == typeof(DmsArtifact), () =>
            {
            });
        }


        public override FluentValidation.Results.ValidationResult IsSatisfiedby(DmsArtifact entity)
        {
            return Validate(entity);
        }

        /// <summary>
        /// Returns true only when the current security context carries a non-null UserId; both
        /// arguments are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
    }
}
