/*
 * Guards the creation of a SupportTicket-For-MessageThread connection between a SupportTicket
 * parent and a MessageThread child. Four rules check that both records exist and were created by
 * the signed-in user, that neither side already takes part in such a connection, and that this
 * exact pair is not yet linked. Every repository check passes the tag string
 * SupportTicket-For-MessageThread, so that string must match what stored connections use. Only
 * entities whose runtime type is exactly Connection are checked.
 */
using FluentValidation;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.Infrastructure;
using Dalsalix.Ecap.TagValidator;
using System;
using SupportTicket = Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SAA.SupportTicket;
using MessageThread = Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SAA.MessageThread;

namespace TagValidators.TagBasedValidators
{
    public class SupportTicketForMessageThreadTagValidator : ITagSpecificValidator
    {
        private readonly IValidationRepository validationRepository;
        private readonly ISimpleLogger ecapLogger;
        private readonly SecurityContext siteToken;

        public SupportTicketForMessageThreadTagValidator(IValidationRepository validationRepository, ISimpleLogger ecapLogger, SecurityContext siteToken)
        {
            this.validationRepository = validationRepository;
            this.ecapLogger = ecapLogger;
            this.siteToken = siteToken;
            When(model => model.GetType() == typeof(Connection),
                () =>
                {
                    RuleFor(model => (model as Connection).ParentEntityID)
                            .Cascade(CascadeMode.StopOnFirstFailure)
                            .Must(BeAnExistingSupportTicketCreatedByLoggedInUser)
                            .WithMessage("Must Be An Existing SupportTicket CreatedBy LoggedIn User");

                    // Attached to ChildEntityID, but the predicate still reads the child id from
                    // the Connection itself.
                    RuleFor(model => (model as Connection).ChildEntityID)
                            .Cascade(CascadeMode.StopOnFirstFailure)
                            .Must(BeAnExistingMessageThreadCreatedByLoggedInUser)
                            .WithMessage("Must Be An Existing MessageThread CreatedBy LoggedIn User");

                    // Enforces one-to-one linking: each ticket and each thread may take part in at
                    // most one connection with this tag.
                    RuleFor(model => (model as Connection).ChildEntityID)
                            .Cascade(CascadeMode.StopOnFirstFailure)
                            .Must(BeOnetoOne)
                            .WithMessage("This connection should be one to one");

                    RuleFor(model => (model as Connection).ParentEntityID)
                            .Cascade(CascadeMode.StopOnFirstFailure)
                            .Must(NotBeConnected)
                            .WithMessage("Connection already exists");
                });
        }

        private bool BeOnetoOne(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // True when the thread already has a SupportTicket parent under this tag, whichever
            // ticket that is.
            var criteriasOne = validationRepository.HasAParent("MessageThread", connection.ChildEntityID, "SupportTicket", new string[] { "SupportTicket-For-MessageThread" });
            // True when the ticket already has a MessageThread child under this tag.
            var criteriasTwo = validationRepository.HasAChild("SupportTicket", connection.ParentEntityID, "MessageThread", new string[] { "SupportTicket-For-MessageThread" });
            // Fails if either side is already linked. For example, with ticket T1 linked to thread
            // M1, linking T1 to M2 fails and so does linking T2 to M1.
            return !criteriasOne && !criteriasTwo;
        }
        private bool BeAnExistingSupportTicketCreatedByLoggedInUser(EntityBase arg1, string arg2)
        {

            var connection = arg1 as Connection;
            var job = (SupportTicket)validationRepository.GetFullItemById(connection.ParentEntityID, "SupportTicket", typeof(SupportTicket));
            // The ticket's CreatedBy must equal the current UserId exactly. A missing ticket fails
            // on the null check before CreatedBy is read.
            return job != null && job.CreatedBy.Equals(siteToken.UserId);
        }
        private bool BeAnExistingMessageThreadCreatedByLoggedInUser(EntityBase arg1, string arg2)
        {

            var connection = arg1 as Connection;
            var job = (MessageThread)validationRepository.GetFullItemById(connection.ChildEntityID, "MessageThread", typeof(MessageThread));
            // Applies the same ownership test as the ticket check, this time to the child id
            // loaded as a MessageThread.
            return job != null && job.CreatedBy.Equals(siteToken.UserId);
        }

        private bool NotBeConnected(EntityBase arg1, string arg2)
        {
            var connection = arg1 as Connection;
            // Matches on both names, both ids and the tag. Finding such a connection fails the
            // rule.
            var criterias = validationRepository.IsConnectionWithTagsExists(connection.ParentEntityName, connection.ParentEntityID, connection.ChildEntityName, connection.ChildEntityID, new string[] { "SupportTicket-For-MessageThread" });

            return !criterias;
        }
        public override FluentValidation.Results.ValidationResult IsSatisfiedby(EntityBase entity)
        {
            return base.Validate(entity);
        }
    }
}
