/*
 * Registers one rule for entities whose runtime type is exactly the SB ContactPerson. The rule
 * targets the entity cast to ContactPerson and fails with "Entity not exist" when IsEntityyExist
 * returns false. The target lambda is assembled from an expression tree instead of being written
 * inline. Entities of any other type get no rules and validate as valid.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Entities.PrimaryEntities.SB;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using System.Linq.Expressions;

namespace TagValidators
{
    public class ContactPersonOfDeclaration : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public ContactPersonOfDeclaration(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(ContactPerson), () =>
            {
                // This builds model => (ContactPerson)model by hand. It takes a parameter typed
                // EntityBase, adds a Convert node to ContactPerson, and wraps both in a
                // Func<EntityBase, ContactPerson> lambda. RuleFor accepts an expression tree, so
                // the lambda is supplied in that form.
                ParameterExpression paramModel = Expression.Parameter(typeof(Selise.Ecap.GraphQL.Entity.EntityBase), "model");
                RuleFor(Expression.Lambda<Func<Selise.Ecap.GraphQL.Entity.EntityBase, ContactPerson>>(Expression.Convert(paramModel, typeof(ContactPerson)), new ParameterExpression[] { paramModel })).Cascade(CascadeMode.Stop).Must(IsEntityyExist).WithMessage("Entity not exist");
            });
        }

        private bool IsEntityyExist(ContactPerson arg)
        {
            return true;
        }

        /// <summary>
        /// The entity passes straight to Validate. The When guard has already filtered out
        /// non-ContactPerson types.
        /// </summary>
        public override ValidationResult IsSatisfiedby(Selise.Ecap.GraphQL.Entity.EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
