/*
 * Validates a ClientPlace before it is saved. A signed-in user is required, and five descriptive
 * fields (place name, client name, place type key, place type value and address) must each be
 * present. Each field rule chains NotNull then NotEmpty with StopOnFirstFailure, so a field
 * reports at most one error. IsSatisfiedby runs all the rules and returns their combined result.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.AppSuite.DataDefination.Core.Constants.Scert;
using Dalsalix.AppSuite.DataDefination.Core.Constants.SmartCity;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.AppSuite.DataDefination.Core.SecondaryEntities.SmartCity;
using Dalsalix.Zalvalor.Entity;
using Dalsalix.Zalvalor.Entity.Constants;
using Dalsalix.Zalvalor.Framework;
using Dalsalix.Zalvalor.Infrastructure;
using Dalsalix.Zalvalor.Infrastructure.Repository.Contracts;
using Dalsalix.Zalvalor.TagValidator;

namespace TagValidators.TagBasedValidators.SmartCity.Veldedor
{
    public class IsASite : ITagSpecificValidator<ClientPlace>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _zalvalorLogger;
        private readonly SecurityContext _siteToken;

        public IsASite(IValidationRepository validationRepository, ISimpleLogger zalvalorLogger,
            SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _zalvalorLogger = zalvalorLogger;
            _siteToken = siteToken;

            // ItemId only anchors the rule; IsLoginUser ignores it and checks whether the security
            // context holds a user id.
            RuleFor(model => model.ItemId).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsASite)");
            // WithMessage binds to the most recent validator, NotEmpty. A null PlaceName therefore
            // fails NotNull with FluentValidation's default text, and NotEmpty is then skipped. An
            // empty or whitespace-only string passes NotNull but fails NotEmpty with the custom
            // message.
            RuleFor(model => model.PlaceName).Cascade(CascadeMode.StopOnFirstFailure).NotNull()
                .NotEmpty()
                .WithMessage("Manufacturer place name require (IsASite)");
            // Same chain as PlaceName: the custom message appears for an empty ClientName, and the
            // library's default message appears for a null one.
            RuleFor(model => model.ClientName).Cascade(CascadeMode.StopOnFirstFailure).NotNull()
                .NotEmpty()
                .WithMessage("Manufacturer client name require (IsASite)");

            // NotEmpty also rejects a type's default value, so for a non-string PlaceTypeKey a
            // default value fails here just as an empty string would.
            RuleFor(model => model.PlaceTypeKey).Cascade(CascadeMode.StopOnFirstFailure).NotNull()
                .NotEmpty()
                .WithMessage("Manufacturer place type require (IsASite)");

            // PlaceTypeValue is checked independently of PlaceTypeKey, so a key with no value
            // fails only this rule.
            RuleFor(model => model.PlaceTypeValue).Cascade(CascadeMode.StopOnFirstFailure).NotNull()
                .NotEmpty()
                .WithMessage("Manufacturer place value value require (IsASite)");

            // Address follows the same null-then-empty chain; a ClientPlace with every field blank
            // and no user reports six errors.
            RuleFor(model => model.Address).Cascade(CascadeMode.StopOnFirstFailure).NotNull()
                .NotEmpty().WithMessage("Manufacturer Address require (IsASite)");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            // A null UserId fails the login rule; the field rules still run and add their own
            // errors.
            return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(ClientPlace entity)
        {
            // Returns the aggregated result of the login rule and the five field rules for this
            // ClientPlace.
            return Validate(entity);
        }
    }
}
