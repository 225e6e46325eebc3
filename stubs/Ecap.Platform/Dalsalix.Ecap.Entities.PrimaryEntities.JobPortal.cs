// Stand-in for the platform namespace Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal: its entity classes,
// with only the properties the built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.GraphQL.Entity;

namespace Dalsalix.Ecap.Entities.PrimaryEntities.JobPortal
{
    public class AEOrganization : EntityBase
    {
        public string OrganizationName { get; set; }
    }

    public class Candidate : EntityBase
    {
        public string Budget { get; set; }

        public List<PersonPartial> Consultants { get; set; }

        public string CurrentOrLastEmployer { get; set; }

        public DateTime? DateOfBirth { get; set; }

        public string Email { get; set; }

        public Experience Experience { get; set; }

        public List<FieldOfWorkView> FieldOfWorks { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Leadership { get; set; }

        public string Name { get; set; }

        public ProfileSheet ProfileSheet { get; set; }

        public string Rating { get; set; }

        public List<string> SalaryRanges { get; set; }

        public string Salutation { get; set; }

        public string UserId { get; set; }
    }

    public class CandidatePartial
    {
        public List<PersonPartial> Consultants { get; set; }

        public string PersonId { get; set; }

        public string UserId { get; set; }

        public string _id { get; set; }
    }

    public class Commission : EntityBase
    {
    }

    public class EmailTemplate : EntityBase
    {
    }

    public class Employer : EntityBase
    {
    }

    public class EmployerPartial
    {
        public string ItemId { get; set; }
    }

    public class Experience
    {
        public ExperienceOnFieldOfWork ExperienceOnFoW1 { get; set; }

        public ExperienceOnFieldOfWork ExperienceOnFoW2 { get; set; }

        public ExperienceOnFieldOfWork ExperienceOnFoW3 { get; set; }
    }

    public class ExperienceOnFieldOfWork
    {
        public FieldOfWork FieldOfWork { get; set; }

        public List<string> FunctionIds { get; set; }

        public List<FieldOfWorkActivity> Functions { get; set; }

        public List<FieldOfWorkActivity> Specialities { get; set; }

        public List<string> SpecialityIds { get; set; }
    }

    public class FieldOfWork : EntityBase
    {
        public string Order { get; set; }

        public string Parent { get; set; }

        public string Title { get; set; }

        public string TitleDE { get; set; }

        public string TitleFR { get; set; }
    }

    public class FieldOfWorkActivity
    {
        public FieldOfWorkView Activity { get; set; }
    }

    public class FieldOfWorkView
    {
        public string ItemId { get; set; }
    }

    public class Job : EntityBase
    {
        public string Budget { get; set; }

        public List<FieldOfWorkView> FieldOfWorks { get; set; }

        public string Keywords { get; set; }

        public List<LanguageSkill> Languages { get; set; }

        public string Leadership { get; set; }

        public string ReferenceNumber { get; set; }

        public List<string> SalaryRanges { get; set; }

        public JobCompanyType Type { get; set; }
    }

    public class JobApplication : EntityBase
    {
        public CandidatePartial CandidatePartial { get; set; }

        public string JobId { get; set; }

        public int Status { get; set; }
    }

    public class JobCompanyType
    {
        public string CompanyType { get; set; }
    }

    public class JobPartial
    {
        public EmployerPartial EmployerPartial { get; set; }

        public string _id { get; set; }
    }

    public class JobProject : EntityBase
    {
        public List<string> ApplicationIds { get; set; }

        public JobPartial JobPartial { get; set; }
    }

    public class LanguageSkill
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
        public List<string> Functions { get; set; }

        public List<string> Knowledge { get; set; }

        public string Leadership { get; set; }

        public string MinimumSalaryString { get; set; }

        public string NoticePeriod { get; set; }

        public string PreferredCompanySize { get; set; }

        public string PreferredWorkPlace { get; set; }

        public string Revenue { get; set; }

        public string TargetSalaryRange { get; set; }

        public string WorkPermit { get; set; }
    }

    public class ProjectEmailTemplate : EntityBase
    {
    }

    public class TempMemory : EntityBase
    {
        public string Data { get; set; }

        public bool IsActive { get; set; }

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
