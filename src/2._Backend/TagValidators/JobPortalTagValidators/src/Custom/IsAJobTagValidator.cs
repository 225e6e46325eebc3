/*
 * Validates a job in layers. The whole job must be non-empty and then pass the basic and profiled
 * job validators, each built with the same repository and security context. The experience must
 * pass both a structural check and a repository check. IsValidExperiences allows at most two
 * field-of-work experiences and confirms that their fields of work and their function and
 * speciality ids exist as FieldOfWork items. It also requires each id list to agree with the
 * activities listed beside it. IsSatisfiedby returns the combined result of Validate.
 */
using System.Linq;
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.Entities.PrimaryEntities.PlatformDataService;
using System.Collections.Generic;

namespace TagValidators
{
    public class IsAJobTagValidator : ITagSpecificValidator<Job>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public IsAJobTagValidator(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            // CascadeMode.Stop makes an empty job end this rule with JOBDATA_REQUIRED instead of
            // handing it to the nested basic validator.
            RuleFor(model => model).Cascade(CascadeMode.Stop).NotEmpty().WithMessage("JOBDATA_REQUIRED")
            .SetValidator(new IsABasicJobTagValidator(validationRepository, siteToken));
            RuleFor(model => model).Cascade(CascadeMode.Stop)
            .SetValidator(new IsAProfiledJobTagValidator(validationRepository, siteToken));
            // Because of CascadeMode.Stop, IsValidExperiences runs only when Experience is not
            // empty, so it reads arg without a null check.
            RuleFor(model => model.Experience).Cascade(CascadeMode.Stop).NotEmpty().WithErrorCode("JOB_EXPERIENCE_REQUIRED")
               .Must(IsValidExperiences).WithMessage("INVALID_EXPERIENCES"); ;
            this.siteToken = siteToken;

        }
        private bool IsValidExperiences(Experience arg)
        {
            // Any value in the third experience slot rejects the whole experience, whatever its
            // content.
            if(arg.ExperienceOnFoW3!=null) { return false; }
            var fowIdList = new List<string>();
            if (arg.ExperienceOnFoW1 != null) { fowIdList.Add(arg.ExperienceOnFoW1.FieldOfWork.ItemId); }
            if (arg.ExperienceOnFoW2 != null) { fowIdList.Add(arg.ExperienceOnFoW2.FieldOfWork.ItemId); }
            // Each chosen field of work must exist as a FieldOfWork item. With no experiences set,
            // the list is empty and passes, since 0 matches equal 0 ids.
            if (!CheckFOWValid(fowIdList)) { return false; }
            if(arg.ExperienceOnFoW1!=null)
            {
                var founctionIds = arg.ExperienceOnFoW1.FunctionIds;
                if (!CheckFOWIDsValid(founctionIds)) { return false; }

                var specialityIds = arg.ExperienceOnFoW1.SpecialityIds;
                if (!CheckFOWIDsValid(specialityIds))
                { return false; }
                var pas=arg.ExperienceOnFoW1.Functions.Select(i => i.Activity.ItemId).ToList();
                // The ids and the activity ids must hold the same members and the same count, in
                // any order. Ids [f1, f2] pass against activities [f2, f1] but fail against [f1,
                // f1], because f2 is missing.
                if(!founctionIds.All(pas.Contains) || pas.Count !=founctionIds.Count)
                {
                    return false;
                }
                var pass = arg.ExperienceOnFoW1.Specialities.Select(i => i.Activity.ItemId).ToList();
                if (!specialityIds.All(pass.Contains) || pass.Count != specialityIds.Count)
                {
                    return false;
                }
            }
            if (arg.ExperienceOnFoW2 != null)
            {
                var founctionIds = arg.ExperienceOnFoW2.FunctionIds;
                if (!CheckFOWIDsValid(founctionIds)) { return false; }

                var specialityIds = arg.ExperienceOnFoW2.SpecialityIds;
                if (!CheckFOWIDsValid(specialityIds))
                { return false; }
                var pas = arg.ExperienceOnFoW2.Functions.Select(i => i.Activity.ItemId).ToList();
                if (!founctionIds.All(pas.Contains) || pas.Count != founctionIds.Count)
                {
                    return false;
                }
                var pass = arg.ExperienceOnFoW2.Specialities.Select(i => i.Activity.ItemId).ToList();
                if (!specialityIds.All(pass.Contains) || pass.Count != specialityIds.Count)
                {
                    return false;
                }
            }
           
            return true;
        }

        private bool CheckFOWValid(List<string> fieldOfWorks)
        {
            // Caps the list at two ids before querying, then requires one stored FieldOfWork match
            // per id.
            if(fieldOfWorks.Count>2) { return false; }
            var it = validationRepository
                    .GetItems<FieldOfWork>(x => fieldOfWorks.Contains(x.ItemId));
           var ss=it.ToList();
            return  fieldOfWorks.Count==ss.Count;
        }

        /// <summary>
        /// Applies the same one-match-per-id count check as CheckFOWValid but without the cap. Here
        /// it is applied to function and speciality ids.
        /// </summary>
        private bool CheckFOWIDsValid(List<string> fieldOfWorks)
        {
            var ss = validationRepository
                    .GetItems<FieldOfWork>(x => fieldOfWorks.Contains(x.ItemId)).ToList();
            return fieldOfWorks.Count == ss.Count;
        }

        public override ValidationResult IsSatisfiedby(Job entity)
        {
            return Validate(entity);
        }
    }
}
