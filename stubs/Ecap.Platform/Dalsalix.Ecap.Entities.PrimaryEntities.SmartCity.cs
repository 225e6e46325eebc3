// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.SmartCity
{
    public class Audit : EntityBase
    {
    }

    public class Client : EntityBase
    {
    }

    public class ClientModule : EntityBase
    {
        public string ClientId { get; set; }
    }

    public class LeanCard : EntityBase
    {
        public string ActivityId { get; set; }

        public string ProjectId { get; set; }

        public string SiteId { get; set; }
    }

    public class LeanDocument : EntityBase
    {
        public string FileId { get; set; }

        public string FileName { get; set; }

        public string ProjectName { get; set; }

        public string SiteName { get; set; }
    }

    public class Observation : EntityBase
    {
        public string AuditId { get; set; }
    }

    public class ProfileQuestion : EntityBase
    {
    }

    public class ProfileQuestionSection : EntityBase
    {
    }

    public class ProfileQuestionSet : EntityBase
    {
    }

    public class ProfileQuestionsAnswer : EntityBase
    {
    }

    public class SiteMap : EntityBase
    {
    }
}
