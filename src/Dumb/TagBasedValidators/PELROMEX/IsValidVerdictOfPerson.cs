/*
 * Validates a Connection that links a Person parent to a Verdict child. The constructor attaches
 * two rules under an exact-type condition. Each rule looks its ID up through the validation
 * repository, so every validation of a Connection makes two lookups. The parent only has to
 * resolve to a Person, while the child must resolve to a Verdict that also carries the
 * Is-Valid-Verdict tag.
 */
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Framework.Content.FrameworkManagement.Contracts;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.SimpleLogger.Contracts;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PELROMEX;
using Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.PlatformDataService;
using Dalsalix.Ecap.TagValidator;
using System;
using System.Linq;
using FluentValidation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TagValidators.TagBasedValidators.PELROMEX
{
    public class IsValidVerdictOfPerson : ITagSpecificValidator
    {

        readonly IValidationRepository validationRepository;
        readonly ISimpleLogger ecapLogger;
        readonly SecurityContext siteToken;

        public IsValidVerdictOfPerson(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // An entity whose runtime type isn't exactly Connection gets no rules and passes with
            // an empty failure list.
            When(d => d.GetType() == typeof(Dalsalix.Ecap.Entity.Connection), AddRules);
        }

        bool IsParentExists(string parentEntityID)
        {
            // Only a null result from the repository counts as a missing parent; no tag is
            // required on the Person.
            Person person = (Person)validationRepository.GetFullItemById(parentEntityID, "Person", typeof(Person));
            if (person == null)
                return false;
            return true;
        }

        bool IsChildExits(string childEntityID)
        {
            Verdict verdict = (Verdict)validationRepository.GetFullItemById(childEntityID, "Verdict", typeof(Verdict));
            if (verdict == null)
                return false;
            // A Verdict that exists but has null Tags, or lacks the tag, still fails, so existence
            // alone doesn't satisfy the child rule.
            if (verdict.Tags != null && verdict.Tags.Contains("Is-Valid-Verdict"))
            {
                return true;
            }
            return false;
        }

        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {

            return Validate(entity);
        }

        void AddRules()
        {
          
            // The two rules run independently, so a Connection with both a bad parent and a bad
            // child reports both "Invalid Parent" and "Invalid Child".
            RuleFor(model => ((Dalsalix.Ecap.Entity.Connection)model).ParentEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsParentExists).WithMessage("Invalid Parent");
            RuleFor(model => ((Dalsalix.Ecap.Entity.Connection)model).ChildEntityID).Cascade(CascadeMode.StopOnFirstFailure).Must(IsChildExits).WithMessage("Invalid Child");


        }
    }
}
