// Family D (Dalsalix.Ecap.TagValidator): the calls of Dalsalix.Ecap.Infrastructure.IValidationRepository that the
// store's main part does not answer, answered from the JSON store file.
using System;
using System.Linq;

namespace Ecap.Platform
{
    public partial class InMemoryValidationStore
    {
        // The first item of the entity whose property (a stored field, e.g. the lower-case "ClientNameMirror") has the value.
        public object GetFullItemByPropertyName(string propertyValue, string schemaName, Type entityType, string propertyName)
        {
            return Items(schemaName).FirstOrDefault(item => (string)item[propertyName] == propertyValue)?.ToObject(entityType);
        }
    }
}
