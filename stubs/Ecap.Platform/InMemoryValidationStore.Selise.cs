// The in-memory store's part for framework family S: joins Selise.Ecap.TagValidator.IValidationRepository, whose
// other calls (GetFullItemById, IsConnectionExists, IsConnectionWithTagsExists, HasAParent, and GetFullItemByPropertyName
// in InMemoryValidationStore.DalsalixGraphQL.cs) public methods of the same signatures already answer.
using System;
using System.Collections.Generic;
using System.Linq;
using Dalsalix.Ecap.Entity;

namespace Ecap.Platform
{
    public partial class InMemoryValidationStore : Selise.Ecap.TagValidator.IValidationRepository
    {
        // The connections from that parent to children of that entity name (with one of the tags), deserialized into type.
        public IEnumerable<object> GetChildren(string parentEntityName, string parentEntityId, string childEntityName, string[] tags, Type type)
        {
            return Items("Connection").Where(item =>
            {
                var c = item.ToObject<Connection>();
                return c.ParentEntityName == parentEntityName && c.ParentEntityID == parentEntityId && c.ChildEntityName == childEntityName && HasTag(c, tags);
            }).Select(item => item.ToObject(type)).ToList();
        }
    }
}
