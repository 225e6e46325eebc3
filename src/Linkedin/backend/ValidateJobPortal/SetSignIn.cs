/*
 * Checks a Candidate's profile sheet before it is accepted. The constructor registers one rule
 * chain per field. Each chain first requires a non-empty value. Several chains then also require
 * the value to match a fixed code list or a list length. The private predicates hold those code
 * lists and use exact, case-sensitive string comparison, so "sme" fails where "SME" passes.
 * IsSatisfiedby runs the whole set and returns every failure in one ValidationResult. The
 * validator keeps no state between calls apart from the injected dependencies.
 */
using FluentValidation;
using Dalsalix.Ecap.Entities.JobPortal;
using Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal;
using Dalsalix.Ecap.Entities.PrimaryEntities.Torvera;
using Dalsalix.Ecap.GraphQL.Entity;
using Dalsalix.Ecap.GraphQL.TagValidator;
using Dalsalix.Ecap.Infrastructure;
using System;

namespace TagValidators
{
    public class ProfileSheetTagValidators : ITagSpecificValidator<Candidate>
    {
        #region Members
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        #endregion

        #region Constructors
        public ProfileSheetTagValidators(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            // These chains set no cascade mode, so the Must check can still run after NotEmpty
            // fails. An empty or null WorkPermit also fails IsValidWorkPermit, because neither
            // matches any listed code.
            RuleFor(model => model.ProfileSheet.WorkPermit).NotEmpty().WithMessage("WorkPermit_REQUIRED").Must(IsValidWorkPermit).WithMessage("INVALID_WORK_PERMIT");
            RuleFor(model => model.ProfileSheet.NoticePeriod).NotEmpty().WithMessage("NoticePeriod_REQUIRED");
            // This value is read from the Candidate itself, unlike the other fields, which come
            // from its ProfileSheet.
            RuleFor(model => model.CurrentOrLastEmployer).NotEmpty().WithMessage("CurrentOrLastEmployer_REQUIRED");
           RuleFor(model => model.ProfileSheet.TargetSalaryRange).NotEmpty().WithMessage("TargetSalaryRange_REQUIRED");
            RuleFor(model => model.ProfileSheet.MinimumSalaryString).NotEmpty().WithMessage("MinimumSalary_REQUIRED");
            RuleFor(model => model.ProfileSheet.Revenue).NotEmpty().WithMessage("Revenue_REQUIRED").Must(IsValidRevenue).WithMessage("INVALID_REVENUE");
            RuleFor(model => model.ProfileSheet.Leadership).NotEmpty().WithMessage("Leadership_REQUIRED").Must(IsValidLeadership).WithMessage("INVALID_LEADERSHIP");
            // NotEmpty rejects a null or zero-length list. IsValidFunctions then also rejects a
            // list of one or of four or more. A list of four reports SELECT_ATLEAST_TWO_FUNCTIONS
            // even though it has more than two.
            RuleFor(model => model.ProfileSheet.Functions).NotEmpty().WithMessage("Functions_REQUIRED").Must(IsValidFunctions).WithMessage("SELECT_ATLEAST_TWO_FUNCTIONS");
            RuleFor(model => model.ProfileSheet.Knowledge).NotEmpty().WithMessage("Knowledge_REQUIRED").Must(IsValidKnowladges).WithMessage("SELECT_ATLEAST_TWO_KNOWLEDGE");
            RuleFor(model => model.ProfileSheet.PreferredWorkPlace).NotEmpty().WithMessage("PreferredWorkPlace_REQUIRED");
            RuleFor(model => model.ProfileSheet.PreferredCompanySize).NotEmpty().WithMessage("PreferredCompanySize_REQUIRED").Must(IsValidCompanySize).WithMessage("INVALID_COMPANYSIZE");
        }
        #endregion
        private bool IsValidCompanySize(string arg)
        {
            // Array.Exists with == returns false for null or any unlisted string. For example,
            // "ENTERPRISE" passes and "Enterprise" fails.
            string[] inputs = { "SME", "ENTERPRISE" };
            return Array.Exists(inputs, input => input == arg);
        }

        private  bool IsValidKnowladges(System.Collections.Generic.List<string> arg)
        {
            // Only counts 2 and 3 pass. For example, a count of 1 fails the lower bound and a
            // count of 4 fails the upper bound.
            if(arg == null || arg.Count <2 || arg.Count>3)
            {
                return false;
            }
            return true;
        }

        private  bool IsValidFunctions(System.Collections.Generic.List<string> arg)
        {
            if (arg == null || arg.Count < 2 || arg.Count > 3)
            {
                return false;
            }
            return true;
        }

        private bool IsValidTargetSalary(ProfileSheet arg1, string arg2)
        {
            string[] inputs = { "UP_TO_130k", "130k_TO_160k", "160k_TO_200k",  "200k_TO_250k", "OVER_250k" };
            return Array.Exists(inputs, input => input == arg2);
        }

        private bool IsValidWorkPermit(string arg2)
        {
            // Only these seven codes pass, compared exactly as written, including case and
            // underscores.
            string[] inputs = { "C_PERMANENT", "B_LIMITED_5", "B_LIMITED_1", "L_LESS_THEN_1", "G_CROSS_BORDER", "NO_REQUESTED", "NOT_NECESSARY" };
            return Array.Exists(inputs, input => input == arg2);
        }

        private bool IsValidRevenue(string arg2)
        {
            string[] inputs = { "A_0_TO_100K", "B_UPTO_15M", "C_OVER_15M" };
            return Array.Exists(inputs, input => input == arg2);
        }
        private bool IsValidLeadership(string arg2)
        {
            string[] inputs = { "A_0_M", "B_UPTO_20M", "C_OVER_20M" };
            return Array.Exists(inputs, input => input == arg2);
        }

        /// <summary>
        /// Delegates to Validate, so all registered chains run and their failures are collected
        /// rather than stopping at the first.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(Candidate entity)
        {
            return Validate(entity);
        }
    }
}
