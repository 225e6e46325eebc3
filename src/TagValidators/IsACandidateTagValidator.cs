/*
 * Checks that a candidate's experience is present and that every id it references is a stored
 * FieldOfWork item. The constructor registers the rules, and IsSatisfiedby runs them through
 * base.Validate. IsValidExperiences first sends the field-of-work ids of up to three experience
 * slots to CheckFOWValid. Then, for each filled slot, it checks the function and speciality id
 * lists with CheckFOWIDsValid and against the activities attached to that slot. It returns false
 * at the first failed check.
 */
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using FluentValidation;
using System.Collections.Generic;
using System.Linq;

namespace TagValidators;

public class IsACandidateTagValidator : ITagSpecificValidator<Candidate>
{
    private readonly IValidationRepository validationRepository;
    private readonly ISecurityContextProvider siteToken;

    public IsACandidateTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
    {
        this.validationRepository = validationRepository;
        this.siteToken = siteToken;

        // StopOnFirstFailure keeps Must from running when Experience is empty, so
        // IsValidExperiences only receives a non-null value. A missing experience gives the
        // CANDIDATE_EXPERIENCE_REQUIRED code, and a failed check gives the INVALID_EXPERIENCES
        // message.
        RuleFor(model => model.Experience).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithErrorCode("CANDIDATE_EXPERIENCE_REQUIRED")
            .Must(IsValidExperiences).WithMessage("INVALID_EXPERIENCES");
    }

    private bool IsValidExperiences(Experience arg)
    {
        // Null slots are skipped, so the list holds zero to three ids in slot order.
        List<string> fowItemIds = new List<string>();
        if (arg.ExperienceOnFoW1 != null) fowItemIds.Add(arg.ExperienceOnFoW1.FieldOfWork.ItemId);
        if (arg.ExperienceOnFoW2 != null) fowItemIds.Add(arg.ExperienceOnFoW2.FieldOfWork.ItemId);
        if (arg.ExperienceOnFoW3 != null) fowItemIds.Add(arg.ExperienceOnFoW3.FieldOfWork.ItemId);

        // Field-of-work ids are checked before any slot details, so an unknown or repeated field
        // of work fails the whole experience.
        if (!CheckFOWValid(fowItemIds))
        {
            return false;
        }

        if (arg.ExperienceOnFoW1 != null)
        {
            var FunctionItemIds = arg.ExperienceOnFoW1.FunctionIds;
            // Function ids and speciality ids are both looked up as FieldOfWork items, so each
            // must be the ItemId of a stored FieldOfWork.
            if (!CheckFOWIDsValid(FunctionItemIds))
            {
                return false;
            }

            var SpecialityIds = arg.ExperienceOnFoW1.SpecialityIds;
            if (!CheckFOWIDsValid(SpecialityIds))
            {
                return false;
            }

            var existingFunctionItemIds = arg.ExperienceOnFoW1.Functions.Select(i => i.Activity.ItemId).ToList();
            // Every sent id must be among the activity ids of the attached Functions, and the two
            // counts must be equal. For example, [a, b] against activities [b, a] passes, while
            // [a] against [a, b] fails on the count.
            if (!FunctionItemIds.All(existingFunctionItemIds.Contains) || existingFunctionItemIds.Count != FunctionItemIds.Count)
            {
                return false;
            }

            var existingSpecialityIds = arg.ExperienceOnFoW1.Specialities.Select(i => i.Activity.ItemId).ToList();
            if (!SpecialityIds.All(existingSpecialityIds.Contains) || existingSpecialityIds.Count != SpecialityIds.Count)
            {
                return false;
            }
        }

        // Slots two and three repeat the slot-one checks in the same order.
        if (arg.ExperienceOnFoW2 != null)
        {
            var FunctionItemIds = arg.ExperienceOnFoW2.FunctionIds;
            if (!CheckFOWIDsValid(FunctionItemIds))
            {
                return false;
            }

            var SpecialityIds = arg.ExperienceOnFoW2.SpecialityIds;
            if (!CheckFOWIDsValid(SpecialityIds))
            {
                return false;
            }

            var existingFunctionItemIds = arg.ExperienceOnFoW2.Functions.Select(i => i.Activity.ItemId).ToList();
            if (!FunctionItemIds.All(existingFunctionItemIds.Contains) || existingFunctionItemIds.Count != FunctionItemIds.Count)
            {
                return false;
            }

            var existingSpecialityIds = arg.ExperienceOnFoW2.Specialities.Select(i => i.Activity.ItemId).ToList();
            if (!SpecialityIds.All(existingSpecialityIds.Contains) || existingSpecialityIds.Count != SpecialityIds.Count)
            {
                return false;
            }
        }

        if (arg.ExperienceOnFoW3 != null)
        {
            var FunctionItemIds = arg.ExperienceOnFoW3.FunctionIds;
            if (!CheckFOWIDsValid(FunctionItemIds))
            {
                return false;
            }

            var SpecialityIds = arg.ExperienceOnFoW3.SpecialityIds;
            if (!CheckFOWIDsValid(SpecialityIds))
            {
                return false;
            }

            var existingFunctionItemIds = arg.ExperienceOnFoW3.Functions.Select(i => i.Activity.ItemId).ToList();
            if (!FunctionItemIds.All(existingFunctionItemIds.Contains) || existingFunctionItemIds.Count != FunctionItemIds.Count)
            {
                return false;
            }

            var existingSpecialityIds = arg.ExperienceOnFoW3.Specialities.Select(i => i.Activity.ItemId).ToList();
            if (!SpecialityIds.All(existingSpecialityIds.Contains) || existingSpecialityIds.Count != SpecialityIds.Count)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Rejects more than three ids, then requires one stored FieldOfWork per id. A repeated id
    /// matches the same stored item only once, so [x, x] finds one item against a count of two and
    /// fails.
    /// </summary>
    private bool CheckFOWValid(List<string> fieldOfWorks)
    {
        if (fieldOfWorks.Count > 3)
        {
            return false;
        }

        var existingFOWs = validationRepository.GetItems<FieldOfWork>(x => fieldOfWorks.Contains(x.ItemId)).ToList();

        return existingFOWs.Count == fieldOfWorks.Count;
    }

    /// <summary>
    /// This is the same count test without the upper bound. An empty list passes when the query
    /// returns nothing, since 0 equals 0.
    /// </summary>
    private bool CheckFOWIDsValid(List<string> fieldOfWorks)
    {
        var existingFOWs = validationRepository.GetItems<FieldOfWork>(x => fieldOfWorks.Contains(x.ItemId)).ToList();

        return existingFOWs.Count == fieldOfWorks.Count;
    }

    /// <summary>
    /// Runs the rules registered in the constructor on the given candidate.
    /// </summary>
    public override FluentValidation.Results.ValidationResult IsSatisfiedby(Candidate entity)
    {
        return base.Validate(entity);
    }
}
