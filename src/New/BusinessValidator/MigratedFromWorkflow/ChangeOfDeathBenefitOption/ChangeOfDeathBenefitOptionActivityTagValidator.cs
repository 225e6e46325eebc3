/*
 * Enforces that exactly one of five death-benefit options is chosen and that only the chosen
 * option carries a value. Each option key holds a flag string parsed with bool.TryParse, and its
 * companion key (option name plus "Value") holds the amount. The amount rules depend on the
 * option: options Two and Three must be percentages, Four and Five must be positive numbers, and
 * option One may have no value. The method counts selected and unselected options while it checks
 * them, then adds one failure unless the count comes to exactly one.
 */
using System;
using System.Collections.Generic;
using FluentValidation.Results;
using Dalsalix.Ecap.Entity;
using System.Data;
using Dalsalix.Ecap.TagValidator;
namespace TagValidators.MigratedFromWorkflow.ChangeOfDeathBenefitOption
{
    class ChangeOfDeathBenefitActivityTagValidator : ITagSpecificValidator
    {
        readonly string[] allOptionProperties = new string[] {
            "ChangeOfDeathBenefitOptionOne", "ChangeOfDeathBenefitOptionTwo", "ChangeOfDeathBenefitOptionThree"
            , "ChangeOfDeathBenefitOptionFour", "ChangeOfDeathBenefitOptionFive"
        };
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            List<ValidationFailure> errors = new List<ValidationFailure>();
            int selected = 0;
            int notSelected = 0;
            foreach (var prop in allOptionProperties)
            {
                var targetProp = JsonHelpers.GetValue<string>(entity, prop);
                // Every option flag must be present, even for options that are not chosen, so an
                // entity missing any flag gets a required failure for it.
                if (string.IsNullOrEmpty(targetProp))
                {
                    errors.Add(new ValidationFailure(prop + "NotFound", prop + " is required"));
                }
                var requiredValue = JsonHelpers.GetValue<string>(entity, prop);
                bool isSelected;
                // TryParse leaves isSelected false for anything other than "true" or "false" in
                // any casing. A value such as "yes" therefore counts as not selected, with no
                // parse failure reported.
                bool.TryParse(requiredValue, out isSelected);
                if (isSelected)
                {
                    var foundValue = prop + "Value";
                    var newValue = JsonHelpers.GetValue<string>(entity, foundValue);
                    // Options Two to Five need a companion value when selected, while option One
                    // is exempt from the presence check.
                    if (string.IsNullOrEmpty(newValue) && prop != "ChangeOfDeathBenefitOptionOne")
                    {
                        errors.Add(new ValidationFailure(foundValue + "NotFound", foundValue + " is required"));
                    }
                    // Percent and positive-number checks run even when the value is empty, so a
                    // missing amount can add a format failure alongside the required one.
                    if (prop == "ChangeOfDeathBenefitOptionTwo" || prop == "ChangeOfDeathBenefitOptionThree")
                    {
                        if (!ValidatorHelpers.IsPercentValue(newValue))
                        {
                            errors.Add(new ValidationFailure(foundValue + "Not Valid", foundValue + " is not a valid percent value"));
                        }
                    }
                    if (prop == "ChangeOfDeathBenefitOptionFive" || prop == "ChangeOfDeathBenefitOptionFour")
                    {
                        if (!ValidatorHelpers.IsPositiveValue(newValue))
                        {
                            errors.Add(new ValidationFailure(foundValue + "Not Valid", foundValue + " is not a valid positive number"));
                        }
                    }
                    // For a selected option, companion values longer than 15 characters fail, and
                    // the failure is keyed by the option name rather than the value key.
                    if (!string.IsNullOrEmpty(newValue) && newValue.Length > 15)
                    {
                        errors.Add(new ValidationFailure(prop, prop + " max length exceed"));
                    }
                }
                else {
                    // An unselected option must not carry a value. For example, OptionThree
                    // "false" with OptionThreeValue "10" is rejected.
                    var notFoundValue = prop + "Value";
                    var newValue = JsonHelpers.GetValue<string>(entity, notFoundValue);
                    if (!string.IsNullOrEmpty(newValue))
                    {
                        errors.Add(new ValidationFailure(prop + " Not Selected", notFoundValue + " can not be inserted"));
                    }
                }
                if (isSelected)
                {
                    selected++;
                }
                else {
                    notSelected++;
                }
            }
            // Because there are five options, selected plus notSelected is always 5, so this test
            // is true unless exactly one option parsed as true. For example, all five "false"
            // gives 0 and 5, and two "true" gives 2 and 3; both add the failure.
            if (selected != 1 || !(notSelected == 4))
            {
                errors.Add(new ValidationFailure("Select One Option", "Select only one option"));
            }
            return new ValidationResult(errors);
        }
    }
}
