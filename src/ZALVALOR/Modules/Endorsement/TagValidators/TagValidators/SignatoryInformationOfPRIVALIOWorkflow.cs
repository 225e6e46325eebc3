/*
 * Validates two kinds of entity for a tag that links a PRIVALIOWorkflow to its
 * SignatoryInformation. A SignatoryInformation needs a logged-in user. A Connection must name
 * exactly those two entity types, must not repeat a link already in the repository, must not join
 * an id to itself, and must pass the ChildEntityExist and ParentEntityExist checks. Each rule adds
 * its own message to the ValidationResult that IsSatisfiedby returns.
 */
using FluentValidation;
using FluentValidation.Results;
using Dalsalix.Zalvalor.Entities.PrimaryEntities.PlatformDataService;
using Dalsalix.Zalvalor.GraphQL.Entity;
using Dalsalix.Zalvalor.GraphQL.TagValidator;
using Dalsalix.Zalvalor.Infrastructure;

namespace TagValidators
{
    public partial class SignatoryInformationOfPRIVALIOWorkflow : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;

        public SignatoryInformationOfPRIVALIOWorkflow(IValidationRepository validationRepository, 
                                    ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;

            When(model => model.GetType() == typeof(SignatoryInformation), () =>
            {

                RuleFor(model => ((SignatoryInformation) model).FirstName)
                    .Cascade(CascadeMode.Stop)
                    .Must(IsLoginUser).WithMessage("You are not LoggedIn user");
            });

            // Unlike the exact-type test above, `is` also matches subclasses of Connection.
            When(model => model is Connection, () =>
            {

                
                RuleFor(model => ((Connection) model).ParentEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(IsConnectionAlreadyExist).WithMessage("Connection already exists");


                
                RuleFor(model => ((Connection) model).ParentEntityID)
                    .Cascade(CascadeMode.Stop)
                    .Must(IsParentChildNameValid).WithMessage(
                    "ParentName or ChildName is invalid for this Tag");


                RuleFor(model => (Connection) model)
                    .Cascade(CascadeMode.Stop)
                    .Must(NotSameId).WithMessage("Parent and child id are same");


                RuleFor(model => (Connection) model)
                    .Cascade(CascadeMode.Stop)
                    .Must(ChildEntityExist).WithMessage(
            "There is no entry for this child id");
                    
        
                RuleFor(model => (Connection) model)
                    .Cascade(CascadeMode.Stop)
                    .Must(ParentEntityExist).WithMessage(
            "There is no entry for this parent id");
            });
        }
        
        /// <summary>
        /// The comparison is ordinal and case-sensitive. ParentEntityName "PRIVALIOWorkflow" with
        /// ChildEntityName "SignatoryInformation" passes, while the same names swapped, or
        /// "privalioWorkflow", fail.
        /// </summary>
        private bool  IsParentChildNameValid(EntityBase arg1, string arg2)
        {

            var connection = arg1 as Connection;


            return connection.ParentEntityName == "PRIVALIOWorkflow" &&  connection.ChildEntityName == "SignatoryInformation";
        }

        /// <summary>
        /// Returns true when the repository finds no connection with the same parent name, parent
        /// id, child name and child id, so passing means the link is new.
        /// </summary>
        private bool  IsConnectionAlreadyExist(EntityBase arg1, string arg2)
        {

            var connection = arg1 as Connection;


            return !validationRepository.IsConnectionExists(connection.ParentEntityName,
                connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID);
        }

        /// <summary>
        /// The ids are compared as ordinal strings, so "A1" and "a1" count as different and pass.
        /// </summary>
        private bool NotSameId(EntityBase arg1)
        {
            var connection = arg1 as Connection;
            
            return connection.ParentEntityID != connection.ChildEntityID;

        }
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.GetSecurityContext().UserId != null;
        }


        /// <summary>
        /// An entity that is neither a SignatoryInformation nor a Connection matches no condition
        /// and comes back with no errors.
        /// </summary>
        public override ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return Validate(entity);
        }

    }
}
