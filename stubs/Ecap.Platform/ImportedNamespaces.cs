// Stand-in for platform namespaces that the built validators import but take no member from: each holds only an
// internal marker type, so that their using directives resolve.
namespace Dalsalix.Ecap.Contracts.Services.EntityRelatedInformation
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.MetaDataContext
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.Models.DbProviderContext
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.Models.RegularQueries
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.MongoValueType
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.SamuraiAttributes
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.TagEntities
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Entity.Transaction
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework.Content.FrameworkManagement.Contracts
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework.Contracts
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework.Contracts.Constant
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework.Contracts.DataAccess
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Framework.Contracts.Models
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Infrastructure.Constants
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.Infrastructure.Repository
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.SecurityManagement.Contracts.Models.UserManagement
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.SecurityManagement.Contracts.Services.UserManagement
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.TagValidator.TagBasedValidators
{
    internal static class NamespaceMarker
    {
    }
}

namespace Dalsalix.Ecap.TagValidator.ValidationMessageCollections
{
    internal static class NamespaceMarker
    {
    }
}
