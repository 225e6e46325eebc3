/*
 * Validates a ServiceCheck entity with FluentValidation rules that are registered in the
 * constructor and run through IsSatisfiedby. The rules require a logged-in caller and a PersonId
 * that passes three format checks in turn. The six optional question descriptions are checked only
 * when they hold text.
 */
using FluentValidation;
using Selise.Ecap.Entities.PrimaryEntities.SLSN;
using Selise.Ecap.GraphQL.Entity;
using Selise.Ecap.GraphQL.TagValidator;
using Selise.Ecap.Infrastructure;
using TagValidators.MigratedFromWorkflow;
namespace TagValidators
{
    public class IsAServiceCheck: ITagSpecificValidator<ServiceCheck>
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISecurityContextProvider siteToken;
        public IsAServiceCheck( IValidationRepository validationRepository, ISecurityContextProvider siteToken)
        {
            this.validationRepository = validationRepository;
            this.siteToken = siteToken;
            
            // The guard compares the exact runtime type, so an instance of a type derived from
            // ServiceCheck skips every rule below and validates with no errors.
            When( model => model.GetType() == typeof( ServiceCheck ), () =>
            {

                // The login check and the format checks are separate chains. A caller who is not
                // logged in still gets the PersonId format errors, because CascadeMode.Stop only
                // halts checks within one chain.
                RuleFor( model => model.PersonId )
                   .Cascade( CascadeMode.Stop )
                   .Must( IsLoginUser ).WithMessage( "YOU_ARE_NOT_LOGGED_IN" );

                // With CascadeMode.Stop, a missing PersonId reports only ERR_MSG_REQUIRED. The
                // string and GUID checks do not run after the first failure.
                RuleFor( p => p.PersonId )
                    .Cascade( CascadeMode.Stop )
                    .Must( ValidatorHelpers.IsValid ).WithMessage( "ERR_MSG_REQUIRED" )
                    .Must( ValidatorHelpers.IsString ).WithMessage( "ERR_MSG_STRING" )
                    .Must( ValidatorHelpers.IsValidGuid ).WithMessage( "ERR_MSG_GUID_STRING" );

                #region QuesOneDescription
                // Null or empty descriptions skip the chain entirely. A value such as "ab" is
                // checked by IsString, and the length check runs only if that passes. The same
                // pattern repeats for questions two to six.
                RuleFor( p => p.QuesOneDescription )
                    .Cascade( CascadeMode.Stop )
                    .Must( ValidatorHelpers.IsString ).WithMessage( "ERR_MSG_STRING" )
                    .Must( ValidatorHelpers.IsLengthMinThree ).WithMessage( "ERR_MSG_MIN_LENGTH_THREE" )
                    .When( p => !string.IsNullOrEmpty( p.QuesOneDescription ) );
                #endregion

                #region QuesTwoDescription
                RuleFor( p => p.QuesTwoDescription )
                    .Cascade( CascadeMode.Stop )
                    .Must( ValidatorHelpers.IsString ).WithMessage( "ERR_MSG_STRING" )
                    .Must( ValidatorHelpers.IsLengthMinThree ).WithMessage( "ERR_MSG_MIN_LENGTH_THREE" )
                    .When( p => !string.IsNullOrEmpty( p.QuesTwoDescription ) );
                #endregion

                #region QuesThreeDescription
                RuleFor( p => p.QuesThreeDescription )
                    .Cascade( CascadeMode.Stop )
                    .Must( ValidatorHelpers.IsString ).WithMessage( "ERR_MSG_STRING" )
                    .Must( ValidatorHelpers.IsLengthMinThree ).WithMessage( "ERR_MSG_MIN_LENGTH_THREE" )
                    .When( p => !string.IsNullOrEmpty( p.QuesThreeDescription ) );
                #endregion

                #region QuesFourDescription
                RuleFor( p => p.QuesFourDescription )
                    .Cascade( CascadeMode.Stop )
                    .Must( ValidatorHelpers.IsString ).WithMessage( "ERR_MSG_STRING" )
                    .Must( ValidatorHelpers.IsLengthMinThree ).WithMessage( "ERR_MSG_MIN_LENGTH_THREE" )
                    .When( p => !string.IsNullOrEmpty( p.QuesFourDescription ) );
                #endregion

                #region QuesFiveDescription
                RuleFor( p => p.QuesFiveDescription )
                    .Cascade( CascadeMode.Stop )
                    .Must( ValidatorHelpers.IsString ).WithMessage( "ERR_MSG_STRING" )
                    .Must( ValidatorHelpers.IsLengthMinThree ).WithMessage( "ERR_MSG_MIN_LENGTH_THREE" )
                    .When( p => !string.IsNullOrEmpty( p.QuesFiveDescription ) );
                #endregion

                #region QuesSixDescription
                RuleFor( p => p.QuesSixDescription )
                    .Cascade( CascadeMode.Stop )
                    .Must( ValidatorHelpers.IsString ).WithMessage( "ERR_MSG_STRING" )
                    .Must( ValidatorHelpers.IsLengthMinThree ).WithMessage( "ERR_MSG_MIN_LENGTH_THREE" )
                    .When( p => !string.IsNullOrEmpty( p.QuesSixDescription ) );
                #endregion


            } );
        }

        /// <summary>
        /// Matches the Must overload that takes the root entity and the property value, but it
        /// ignores both. It passes or fails only on whether the current security context has a
        /// UserId.
        /// </summary>
        private bool IsLoginUser( EntityBase arg1, string arg2 )
        {
            return this.siteToken.GetSecurityContext().UserId != null;
        }

        /// <summary>
        /// Runs every rule registered in the constructor against the entity and returns all
        /// collected failures in one result.
        /// </summary>
        public override FluentValidation.Results.ValidationResult IsSatisfiedby( ServiceCheck entity )
        {
            return Validate( entity );
        }
    }
}
