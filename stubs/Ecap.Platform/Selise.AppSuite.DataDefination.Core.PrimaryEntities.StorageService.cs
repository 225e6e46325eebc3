// Stand-in for the platform namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService: its entity classes, with only the properties the
// built validators read or write.
using System;
using System.Collections.Generic;
using Selise.Ecap.Entity;

namespace Selise.AppSuite.DataDefination.Core.PrimaryEntities.StorageService
{
    public class File : EntityBase
    {
    }
}
