/*
 * Validates a fixed asset record with FluentValidation rules registered in the constructor. The
 * caller must be logged in, the referenced person and any attached files must exist in the
 * repository, and the text, type, ownership and money fields must pass format and range checks.
 * IsSatisfiedby is the entry point, and it runs Validate against every registered rule. Each rule
 * chain stops at its first failure, so the repository lookups in IsPersonExist and IsFileExist
 * only see ids that already passed the format checks.
 */
using System;
using FluentValidation;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX;
using Dalsalix.Ecap.Entities.PrimaryEntities.StorageService;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Dalsalix.Ecap.GraphQL.Entity;
using TagValidators.MigratedFromWorkflow;

namespace TagValidators
{
    public class IsAFixedAsset : ITagSpecificValidator<Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX.FixedAsset>
    {
        /// <summary>
        /// Used by IsPersonExist and IsFileExist to look up items by id and type name.
        /// </summary>
        private readonly IValidationRepository validationRepository;
        private readonly ILogger<IsAFixedAsset> ecapLogger;
        /// <summary>
        /// Read by IsLoginUser on each validation to get the current user.
        /// </summary>
        private readonly ISecurityContextProvider siteToken;


        public IsAFixedAsset(IValidationRepository validationRepository, ILogger<IsAFixedAsset> ecapLogger, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;

            // This is an exact type comparison, so an instance of a subclass of FixedAsset matches
            // none of the rules below and validates with no errors.
            When(model => model.GetType() == typeof(Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX.FixedAsset), () =>
            {
                // The login check is attached to Name only so that it runs, and a failure is
                // reported under Name; the predicate ignores the name's value.
                RuleFor(model => model.Name)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(IsLoginUser)
                    .WithMessage("YOU_ARE_NOT_LOGGED_IN");

                // The order of these checks matters. The repository lookup runs only after the id
                // is present, is a string and is a GUID, so malformed ids never reach
                // IsPersonExist.
                RuleFor(p => p.PersonId)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(ValidatorHelpers.IsValidGuid).WithMessage("ERR_MSG_GUID_STRING")
                    .Must(IsPersonExist).WithMessage("ERR_MSG_INVALID_PERSONID");


				RuleFor(p => p.Name)
					.Cascade(CascadeMode.StopOnFirstFailure)
					.Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
					.Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
					.Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
					.Must(ValidatorHelpers.IsLengthMaxFifty).WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");



				RuleFor(p => p.Type)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(DataValidationHelper.IsValidAssetType).WithMessage("ERR_MSG_INVALID_FIXED_ASSET_TYPE");

                RuleFor(p => p.Ownership)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsString).WithMessage("ERR_MSG_STRING")
                    .Must(DataValidationHelper.IsValidOwnerShip).WithMessage("ERR_MSG_INVALID_OWNERSHIP");

                // The upper bound 99999999 is the largest eight-digit number, matching the message
                // key; for example, 100000000 has nine digits and fails.
                RuleFor(p => p.AssetValue)
                    .Cascade(CascadeMode.StopOnFirstFailure)
                    .Must(ValidatorHelpers.IsValid).WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                    .Must((p, context) => DataValidationHelper.Between(p.AssetValue, 0, 99999999, true)).WithMessage("ERR_MSG_VALUE_BETWEEN_ZERO_TO_EIGHT_DIGIT");
				

				// A null date skips the check entirely, so the date is optional while any value
				// given must still be a valid date time.
				When(p => p.AssetValueDate.HasValue, () =>
                {
                    RuleFor(p => p.AssetValueDate)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDateTime).WithMessage("ERR_MSG_VALID_DATE");


                });


                // NaN is treated as "not supplied": a NaN CurrentValue gets no error, while any
                // other value must fall within the same bounds as AssetValue.
                When(p => !double.IsNaN(p.CurrentValue), () =>
                {

                    RuleFor(p => p.CurrentValue)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                        .Must((p, context) => DataValidationHelper.Between((double)p.CurrentValue, 0, 99999999, true)).WithMessage("ERR_MSG_VALUE_BETWEEN_ZERO_TO_EIGHT_DIGIT");
                });
                // DueAmount follows the same rule as CurrentValue: NaN skips validation and any
                // other value must be in range.
                When(p => !double.IsNaN(p.DueAmount), () =>
                {
                    RuleFor(p => p.DueAmount)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidDouble).WithMessage("ERR_MSG_DOUBLE")
                        .Must((p, context) => DataValidationHelper.Between((double)p.DueAmount, 0, 99999999, true)).WithMessage("ERR_MSG_VALUE_BETWEEN_ZERO_TO_EIGHT_DIGIT");
                });



                // Null or empty descriptions skip these checks, so only a non-empty description is
                // held to the 2500 length limit.
                When(p => !String.IsNullOrEmpty(p.Description), () =>
                {
                    RuleFor(p => p.Description)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinOne).WithMessage("ERR_MSG_MIN_LENGTH_ONE")
                        .Must(ValidatorHelpers.IsLengthMaxTwentyFiveHundred).WithMessage("ERR_MSG_MAX_LENGTH_TWENTY_FIVE_HUNDRED")
						;
                });

                //validation notes property
                When(p => !String.IsNullOrEmpty(p.Notes), () =>
                {
                    // Because empty notes are skipped, the minimum of ten applies only to text
                    // that is given; "" passes but "abc" fails.
                    RuleFor(p => p.Notes)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsLengthMinTen).WithMessage("ERR_MSG_MIN_LENGTH_TEN")
                        .Must(ValidatorHelpers.IsLengthMaxTwoFifty).WithMessage("ERR_MSG_MAX_LENGTH_TWO_FIFTY");
                });
               
				// The null guard keeps IsFileExist from iterating a null array; an empty array
				// still enters these checks.
				When(p => p.FileId != null, () =>
				{
                    RuleFor(p => p.FileId)
                        .Cascade(CascadeMode.StopOnFirstFailure)
                        .Must(ValidatorHelpers.IsValidArray).WithMessage("ERR_MSG_ARRAY")
                        .Must(ValidatorHelpers.IsValidGuidArray).WithMessage("ERR_MSG_GUID_ARRAY")
                        .Must(IsFileExist).WithMessage("ERR_MSG_INVALID_FILEID");


                });
                            
            });
        }

        /// <summary>
        /// Both arguments are ignored; the result depends only on whether the security context
        /// carries a user id.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return this.siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs all the rules set up in the constructor and returns their combined result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Dalsalix.Ecap.Entities.PrimaryEntities.OBTADEX.FixedAsset entity)
        {
            return Validate(entity);
        }
        /// <summary>
        /// Reached only after the GUID checks pass; the person is valid when the repository returns
        /// any Person for the id.
        /// </summary>
        private bool IsPersonExist(string personId)
        {
            Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService.Person person = (Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService.Person)validationRepository.GetFullItemById(personId, "Person", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService.Person));
            return person != null;
        }
        
        /// <summary>
        /// Looks up each id separately and counts the hits, so a duplicated id is fetched and
        /// counted once per occurrence.
        /// </summary>
        private bool IsFileExist(string[] fileIds)
        {
            int i = 0;
            foreach (var fileId in fileIds)
            {
                Dalsalix.Ecap.Entities.PrimaryEntities.StorageService.File file = (Dalsalix.Ecap.Entities.PrimaryEntities.StorageService.File)validationRepository.GetFullItemById(fileId, "File", typeof(Dalsalix.Ecap.Entities.PrimaryEntities.StorageService.File));
                if (file != null)
                    i++;
            }
            // True only when every id resolved to a file. For example, with 3 ids and 2 found, 3
            // != 2 fails. An empty array gives 0 == 0 and passes.
            return (fileIds.Length == i);
        }
    }
}
