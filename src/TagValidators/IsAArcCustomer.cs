/*
 * Validates an ArcCustomer with FluentValidation rules that the constructor registers once and
 * IsSatisfiedby runs on each call. The constructor stores the security-context provider, then
 * registers ComboValidator's rules under a condition on the model's runtime type. The rules check
 * that a user is logged in, that required personal and company fields pass the shared
 * ValidatorHelpers checks, and that the optional names meet length limits only when they are
 * given. Failures carry message keys such as ERR_MSG_REQUIRED; only the login rule has a literal
 * sentence.
 */
using TagValidators.MigratedFromWorkflow;
namespace TagValidators{
        using FluentValidation;
        using Dalsalix.Ecap.GraphQL.TagValidator;
        using Dalsalix.Ecap.Entities.PrimaryEntities.Arc;
        using Dalsalix.Ecap.Infrastructure;
        using Dalsalix.Ecap.GraphQL.Entity;

        public class IsAArcCustomer : ITagSpecificValidator<ArcCustomer>
        {
           private readonly IValidationRepository validationRepository;
           /// <summary>
           /// Read on every validation run by IsLoginUser, so the logged-in check reflects the
           /// context at validation time, not at construction.
           /// </summary>
           private readonly ISecurityContextProvider siteToken;  
           public IsAArcCustomer(IValidationRepository validationRepository, ISecurityContextProvider siteToken)
           {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;       
            // Rules added inside ComboValidator apply only when the runtime type equals
            // ArcCustomer exactly, so an instance of a subclass would pass with no rules checked.
            When(model => model.GetType() == typeof(ArcCustomer), ComboValidator);
           }
           
            /// <summary>
            /// Ignores both the entity and the property value it is handed and passes only when the
            /// current security context has a non-null UserId.
            /// </summary>
            private bool IsLoginUser(EntityBase arg1, string arg2)     
            {
                return siteToken.GetSecurityContext().UserId != null;
            }

           /// <summary>
           /// Runs every rule registered in the constructor against the entity and returns the
           /// collected failures; an empty failure list means valid.
           /// </summary>
           public override FluentValidation.Results.ValidationResult IsSatisfiedby(ArcCustomer entity)
           {
             return Validate(entity);
           }

           private void ComboValidator()
           {            
                // Hung on FirstName so a missing login shows as a FirstName failure; it is a
                // separate rule from the later FirstName rule, so both can report errors together.
                RuleFor(model => model.FirstName)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .Must(IsLoginUser)
                .WithMessage("You are not LoggedIn user");  
           
                // With StopOnFirstFailure each rule reports at most one message, the first check
                // in its chain that fails.
                RuleFor(p => p.Salutation)
                    .Cascade(CascadeMode.StopOnFirstFailure)  
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED");

               RuleFor(p => p.Sex) 
                    .Cascade(CascadeMode.StopOnFirstFailure) 
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED");

                RuleFor(p => p.DateOfBirth)
                    .Cascade(CascadeMode.StopOnFirstFailure)  
                    .Must(p => ValidatorHelpers.IsValidDateTime(p))
                    .WithMessage("ERR_MSG_REQUIRED");

               // A null FirstName fails the required check and stops there, reporting only
               // ERR_MSG_REQUIRED rather than the length messages too.
               RuleFor(p => p.FirstName) 
                    .Cascade(CascadeMode.StopOnFirstFailure)  
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

               RuleFor(p => p.LastName) 
                    .Cascade(CascadeMode.StopOnFirstFailure)  
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

               // The trailing When covers the whole chain, so a null or empty MiddleName skips
               // both length checks and an absent middle name is accepted.
               RuleFor(p => p.MiddleName) 
                    .Cascade(CascadeMode.StopOnFirstFailure) 
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY")
                    .When(p => !string.IsNullOrEmpty(p.MiddleName)); 

               // Same optional pattern as MiddleName, but with the four and one-hundred length
               // helpers.
               RuleFor(p => p.DisplayName) 
                    .Cascade(CascadeMode.StopOnFirstFailure) 
                    .Must(ValidatorHelpers.IsLengthMinFour)
                    .WithMessage("ERR_MSG_MIN_LENGTH_FOUR")
                    .Must(ValidatorHelpers.IsLengthMaxHundred)
                    .WithMessage("ERR_MSG_MAX_LENGTH_ONE_HUNDRED")
                    .When(p => !string.IsNullOrEmpty(p.DisplayName));  

               // MonthOfBirth goes through the same required-then-length chain as the name fields.
               RuleFor(p => p.MonthOfBirth) 
                    .Cascade(CascadeMode.StopOnFirstFailure)  
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

               // CompanyId is required and uses the same two and fifty length helpers as the name
               // fields.
               RuleFor(p => p.CompanyId) 
                    .Cascade(CascadeMode.StopOnFirstFailure)  
                    .Must(ValidatorHelpers.IsValid)
                    .WithMessage("ERR_MSG_REQUIRED")
                    .Must(ValidatorHelpers.IsLengthMinTwo)
                    .WithMessage("ERR_MSG_MIN_LENGTH_TWO")
                    .Must(ValidatorHelpers.IsLengthMaxFifty)
                    .WithMessage("ERR_MSG_MAX_LENGTH_FIFTY");

           }
        }
}
