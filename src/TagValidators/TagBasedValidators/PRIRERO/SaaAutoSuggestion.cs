/*
 * Rejects an AutoSuggestionTag when a stored tag already matches its name in lowercase. The rule
 * runs only for entities whose type is exactly AutoSuggestionTag, and itemExists decides it with a
 * single repository lookup.
 */
using Selise.Ecap.Entities.PrimaryEntities.SAA;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System;
using FluentValidation;
using FluentValidation.Results;


namespace TagValidators.TagBasedValidators.PRIRERO
{
    public class SaaAutoSuggestion : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;

        public SaaAutoSuggestion(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;

            When(model => model.GetType() == typeof(AutoSuggestionTag), () =>
            {
                RuleFor(model => (AutoSuggestionTag)model).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(itemExists).WithMessage("Tag for this specific category already exists.");
            });
        }

        /// <summary>
        /// Returns true, meaning the tag is valid, when the lookup finds nothing.
        /// </summary>
        private bool itemExists(EntityBase arg1)
        {
            var _object = arg1 as AutoSuggestionTag;

            // The lowercased Name is matched against the stored NameMirror property rather than
            // Name, so "Math" is searched as "math".
            var item = (AutoSuggestionTag)validationRepository.GetFullItemByPropertyName(_object.Name.ToLower(), "AutoSuggestionTag", typeof(AutoSuggestionTag), "NameMirror");
            return item == null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }

}
