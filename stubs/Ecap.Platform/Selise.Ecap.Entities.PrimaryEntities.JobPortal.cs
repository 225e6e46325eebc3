// Stand-in for the platform namespace Selise.Ecap.Entities.PrimaryEntities.JobPortal: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.GraphQL.Entity;

namespace Selise.Ecap.Entities.PrimaryEntities.JobPortal
{
    public class AEFile : EntityBase
    {
        public string FileId { get; set; }
    }

    public class CandidateDocument : EntityBase
    {
        public string Name { get; set; }

        public string SizeInKB { get; set; }

        public string FileId { get; set; }

        public string CandidateId { get; set; }

        public PersonPartial UploadBy { get; set; }

        public string Type { get; set; }

        public string UploadDate { get; set; }
    }

    public class DashboardKPI : EntityBase
    {
    }

    public class DocumentRequest : EntityBase
    {
        public string CandidateId { get; set; }

        public string MailSubject { get; set; }

        public string IsDone { get; set; }

        public string TimeOfRequest { get; set; }
    }

    public class Employer : EntityBase
    {
        public string Name { get; set; }

        public string Addition { get; set; }

        public string Email { get; set; }

        public EmployerAddress Address { get; set; }

        public string Logo { get; set; }

        public List<AEFile> Documents { get; set; }

        public string[] Consultants { get; set; }

        public string[] ContactPersons { get; set; }
    }

    public class FieldOfWorkView : EntityBase
    {
    }

    public class Job : EntityBase
    {
        public string ReferenceNumber { get; set; }

        public string Title { get; set; }

        public EmployerPartial EmployerPartial { get; set; }

        public string Status { get; set; }

        public string Consultant { get; set; }
    }

    public class JobApplicationPartial : EntityBase
    {
        public CandidatePartial CandidatePartial { get; set; }

        public string _id { get; set; }
    }

    public class JobPortalHistory : EntityBase
    {
        public PersonPartial PerformedBy { get; set; }

        public string EventName { get; set; }

        public DateTime EventDate { get; set; }

        public string EntityName { get; set; }

        public string EntityId { get; set; }
    }

    public class ProjectAction : EntityBase
    {
        public List<JobApplicationPartial> TargetApplications { get; set; }

        public PersonPartial PerformedBy { get; set; }

        public string ProjectId { get; set; }
    }

    public class EmployerAddress
    {
        public string City { get; set; }

        public string Country { get; set; }

        public string State { get; set; }

        public string PostCode { get; set; }

        public string FormattedAddress { get; set; }
    }

    public class PersonPartial
    {
        public string _id { get; set; }

        public string Email { get; set; }

        public string Name { get; set; }
    }

    public class CandidatePartial
    {
        public string _id { get; set; }
    }

    public class EmployerPartial
    {
        public string ItemId { get; set; }

        public string Name { get; set; }
    }

    public enum JobStatus
    {
        Active,
        InActive
    }

    public class Candidate : EntityBase
    {
    }

    public class JobApplication : EntityBase
    {
    }

    public class JobProject : EntityBase
    {
    }

    public class FieldOfWork : EntityBase
    {
    }

    public enum CompanyStatus
    {
        Active,
        InActive
    }
}
