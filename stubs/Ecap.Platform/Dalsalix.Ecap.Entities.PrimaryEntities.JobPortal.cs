// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal: its entity classes,
// with only the properties the built validators read or write.
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal
{
    public class AEOrganization : EntityBase
    {
        public string OrganizationName { get; set; }
    }

    public class AEPublication : EntityBase
    {
        public string Data { get; set; }

        public string PublishedOn { get; set; }
    }

    public class Candidate : EntityBase
    {
        public string Budget { get; set; }

        public string Consultants { get; set; }

        public string CurrentOrLastEmployer { get; set; }

        public string DateOfBirth { get; set; }

        public string Email { get; set; }

        public string Experience { get; set; }

        public string FieldOfWorks { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Leadership { get; set; }

        public string Name { get; set; }

        public string ProfileSheet { get; set; }

        public string Rating { get; set; }

        public string SalaryRanges { get; set; }

        public string Salutation { get; set; }

        public string UserId { get; set; }
    }

    public class Commission : EntityBase
    {
    }

    public enum Designation
    {
    }

    public class EmailTemplate : EntityBase
    {
    }

    public class Employer : EntityBase
    {
    }

    public class Experience : EntityBase
    {
        public string ExperienceOnFoW1 { get; set; }

        public string ExperienceOnFoW2 { get; set; }

        public string ExperienceOnFoW3 { get; set; }
    }

    public class FieldOfWork : EntityBase
    {
        public string Order { get; set; }

        public string Parent { get; set; }

        public string Title { get; set; }

        public string TitleDE { get; set; }

        public string TitleFR { get; set; }
    }

    public class FieldOfWorkView : EntityBase
    {
    }

    public class Job : EntityBase
    {
        public string AdvertisementArchive { get; set; }

        public string Budget { get; set; }

        public string Experience { get; set; }

        public string FieldOfWorks { get; set; }

        public string Keywords { get; set; }

        public string Languages { get; set; }

        public string Leadership { get; set; }

        public string Publications { get; set; }

        public string ReferenceNumber { get; set; }

        public string SalaryRanges { get; set; }

        public string Status { get; set; }

        public string Type { get; set; }
    }

    public class JobApplication : EntityBase
    {
        public string CandidatePartial { get; set; }

        public string JobId { get; set; }

        public string Status { get; set; }
    }

    public class JobCompanyType : EntityBase
    {
        public string CompanyType { get; set; }
    }

    public class JobProject : EntityBase
    {
        public string ApplicationIds { get; set; }

        public string JobPartial { get; set; }
    }

    public class LanguageSkill : EntityBase
    {
        public string Name { get; set; }

        public string ProficiencyLevel { get; set; }
    }

    public class PapData : EntityBase
    {
    }

    public class PersonPartial : EntityBase
    {
        public string _id { get; set; }
    }

    public class ProfileSheet : EntityBase
    {
    }

    public class ProjectEmailTemplate : EntityBase
    {
    }

    public class TempMemory : EntityBase
    {
        public string Data { get; set; }

        public string IsActive { get; set; }

        public string MemoryIndex { get; set; }

        public string TrackingId { get; set; }
    }

    public class VcardSubscription : EntityBase
    {
        public string CustomerId { get; set; }

        public string SubscribedBy { get; set; }

        public string SubscribedFor { get; set; }
    }
}
