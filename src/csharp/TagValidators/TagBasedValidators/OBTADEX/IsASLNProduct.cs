/*
 * Validates a SOLTEDEXProduct with a FluentValidation-style rule set. The constructor stores the
 * repository, logger and security context, then registers a conditional rule group. IsSatisfiedby
 * runs that rule set on the entity and returns its result, so the constructor's registration must
 * happen before any call to it.
 */
using FluentValidation;
using FluentValidation.Results;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLSN;
using Selise.AppSuite.DataDefination.Core.PrimaryEntities.SLSNStore;
using Selise.Ecap.Entity;
using Selise.Ecap.Infrastructure;
using Selise.Ecap.Infrastructure.Repository.Contracts;
using Selise.Ecap.Infrastructure.Transaction;
using Selise.Ecap.Security.Basic;
using Selise.Ecap.SL.DataManager.Contracts;
using Selise.Ecap.SL.DataManager.ReadQueries;
using Selise.Ecap.SL.DataManager.WriteQueries;
using Selise.Ecap.SL.Repository.Contracts;
using Selise.Ecap.TagValidator;
using Selise.Ecap.Contract.Services.CustomSchema;
using Selise.Ecap.Services.Bus.Contracts;
using SLSNContracts = Selise.AppSuite.RetailBasic.SL.Contracts;
using Selise.Ecap.QueryManager.ReadQueries;
using Selise.Ecap.QueryManager.Internal;
using Microsoft.Practices.ServiceLocation;
using Selise.Ecap.Services.Contracts.Commands.MessageBuilder;
using QueryManager.Contracts;

namespace TagValidators.TagBasedValidators.OBTADEX
{
    public partial class IsASLNProduct : ITagSpecificValidator<SOLTEDEXProduct>
    {
       
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        /// <summary>
        /// Read by IsLoginUser to decide whether a current user is present.
        /// </summary>
        private readonly SecurityContext siteToken;
        public IsASLNProduct(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            // Compares the exact runtime type, so an instance of a class derived from
            // SOLTEDEXProduct fails the condition and the group is skipped.
            When(model => model.GetType() == typeof(SOLTEDEXProduct), IsInQuantityManagement);
        }

        /// <summary>
        /// Treats the caller as logged in whenever the security context has any non-null user id,
        /// even an empty string; both arguments are ignored.
        /// </summary>
        private bool IsLoginUser(EntityBase arg1, string arg2)
        {
            return siteToken.UserId != null;
        }
        
        /// <summary>
        /// Returns whatever failures the rules registered in the constructor produce for this
        /// entity.
        /// </summary>
        public override ValidationResult IsSatisfiedby(SOLTEDEXProduct entity)
        {
            return Validate(entity);
        }
    }
}
