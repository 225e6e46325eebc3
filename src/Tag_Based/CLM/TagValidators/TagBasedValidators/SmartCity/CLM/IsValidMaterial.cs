/*
 * Validates a Material before it is accepted, using FluentValidation rules registered in the
 * constructor. IsSatisfiedby runs every registered rule through Validate and returns the combined
 * ValidationResult. There are five rules: a logged-in check, MaterialName and MaterialUnit
 * presence, a 50-character cap on the name and a 256-character cap on the description. The rules
 * are independent, so one entity can collect several failure messages at once.
 */
using System;
using FluentValidation;
using Dalsalix.Ecap.Contracts.ORM.Repositories;
using Dalsalix.Ecap.Framework.Domain.ValueObjects;
using Dalsalix.Ecap.Infrastructure.Exceptions;
using Dalsalix.Ecap.Contracts.Services.SiteSetting;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SmartCity;
using Dalsalix.Ecap.Entity;
using Microsoft.CSharp.RuntimeBinder;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation.Results;

namespace TagValidators.TagBasedValidators.SmartCity.CLM
{
    public class IsValidMaterial : ITagSpecificValidator<Material>
    {
        private readonly IValidationRepository _validationRepository;
        private readonly ISimpleLogger _ecapLogger;
        private readonly SecurityContext _siteToken;

        public IsValidMaterial(IValidationRepository validationRepository, ISimpleLogger ecapLogger,
            SecurityContext siteToken)
        {
            _validationRepository = validationRepository;
            _ecapLogger = ecapLogger;
            _siteToken = siteToken;
            // Both lambda arguments are ignored. The rule fails only when the injected security
            // context has no UserId, whatever the MaterialName holds.
            RuleFor(model => model.MaterialName).Cascade(CascadeMode.StopOnFirstFailure).Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user (IsValidMaterial)");
            // WithMessage attaches to NotEmpty, the last validator in the chain. A null name stops
            // at NotNull under StopOnFirstFailure and reports NotNull's default message instead.
            RuleFor(model => model.MaterialName).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                .WithMessage("MaterialName require (IsValidMaterial)");
            RuleFor(model => model.MaterialUnit).Cascade(CascadeMode.StopOnFirstFailure).NotNull().NotEmpty()
                 .WithMessage("MaterialUnit require (IsValidMaterial)");
            // Null passes here so that a missing name is reported only by the presence rule above.
            // A 50-character name passes and a 51-character name fails.
            RuleFor(model => model.MaterialName)
                .Must(name => (name == null || name.Length <= 50))
                .WithMessage("Material name length should not be greater than 50");
            RuleFor(model => model.MaterialDescription).Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsValidMaterialDescription).WithMessage("Material description lenght should not be more than 256");
        }

        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
                return _siteToken.UserId != null;
        }

        public override ValidationResult IsSatisfiedby(Material entity)
        {

           return Validate(entity);
        }
        /// <summary>
        /// Null or empty descriptions are accepted, so the field is optional. Only a length over
        /// 256 fails: 256 characters pass and 257 fail.
        /// </summary>
        private bool IsValidMaterialDescription(EntityBase entity, string materialDescription)
        {
            if (!String.IsNullOrEmpty(materialDescription))
            {
                if (materialDescription.Length > 256)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
