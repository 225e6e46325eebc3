/*
 * Lets a Product pass only when a user is logged in. The constructor uses reflection to build a
 * lambda that reads Title and attaches the login check to it, and IsSatisfiedby runs the rule
 * through Validate. Objects whose exact type is not Product are matched by no rule and produce a
 * result without failures.
 */
using Selise.Ecap.Entities.PrimaryEntities;
using Selise.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Selise.Ecap.Entities.PrimaryEntities.SAA;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using System;
using System.Text;
using FluentValidation;
using FluentValidation.Results;
using Selise.Ecap.Infrastructure;
using System.Linq.Expressions;

namespace TagValidators
{
    public class IsWELVENIACarrier : ITagSpecificValidator
    {
        private readonly ISecurityContextProvider siteToken;
        private readonly IValidationRepository validationRepository;
        public IsWELVENIACarrier(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.siteToken = siteToken;
            this.validationRepository = validationRepository;
            When(model => model.GetType() == typeof(Product), () =>
            {
                var parameter = Expression.Parameter(typeof(EntityBase), "model");
                // Equivalent to model => ((Product)model).Title built from the getter's
                // MethodInfo, so a failure is reported under Title while its value goes unused. If
                // no parameterless get_Title is found, GetMethod yields null and the constructor
                // throws while building the expression.
                RuleFor(Expression.Lambda<Func<EntityBase, string>>(Expression.Property(Expression.Convert(parameter, typeof(Product)), typeof(Product).GetMethod("get_Title", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance, null, new Type[] { }, null)), parameter)).Cascade(CascadeMode.Stop).Must(IsLoginUser).WithMessage("You are not LoggedIn user");

            });

        }
        /// <summary>
        /// Passes when the security context carries any non-null UserId; neither argument is read.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }
    }
}
