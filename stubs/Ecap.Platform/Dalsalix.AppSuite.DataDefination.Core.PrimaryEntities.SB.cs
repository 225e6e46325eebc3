// Stand-in for the platform namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SB: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Dalsalix.Ecap.Entity;

namespace Dalsalix.AppSuite.DataDefination.Core.PrimaryEntities.SB
{
    public class Beneficiary : EntityBase
    {
    }

    public class CompanyBasicInfo : EntityBase
    {
    }

    public class CompanyInformation : EntityBase
    {
    }

    public class ContactPerson : EntityBase
    {
    }

    public class Employee : EntityBase
    {
    }

    public class Premium : EntityBase
    {
    }
}
