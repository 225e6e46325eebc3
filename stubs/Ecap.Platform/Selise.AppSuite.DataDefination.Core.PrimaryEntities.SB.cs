// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.SB
{
    public class Beneficiary : EntityBase
    {
    }

    public class ContactDetail : EntityBase
    {
    }

    public class ContactPerson : EntityBase
    {
    }

    public class Premium : EntityBase
    {
    }

    public class UploadLegalDocument : EntityBase
    {
    }
}
