/*
 * Declares enumerations for job, company, designation and shipment states, each backed by int.
 */
namespace TagValidators
{
    public enum JobStatus
    {
        Active,
        InActive
    }
    public enum CompanyStatus
    {
        A,
        B,
        C,
        D
    }
    public enum Designation
    {
        MANAGING_DIRECTOR,
        DIRECTOR,
        VR,
        DIVISIONAL_HEAD,
        DEPARTMENTAL_HEAD,
        UNIT_LEADER,
        CONSULTANT_EXPERT,
        CONSULTANT_RECRUIT,
        HR_MANAGER
    }
    /// <summary>
    /// Approved is the first member and has no initializer, so it is 0; the rest are set
    /// explicitly, so numeric order (Approved 0, Started 1 … UnApproved 8, ForcefullyCompleted 9)
    /// differs from the order written here.
    /// </summary>
    public enum ShipmentStatus
    {
        Approved,
        UnApproved=8,
        Started=1,
        Completed=5,
        Canceled=6,
        Reject=7,
        ForcefullyCompleted=9,
        Waiting=2,
        Ongoing=3,
        Unloading=4
    }
}
