// Stand-in for the platform's MongoDB validation database: one class that answers every repository contract from a
// JSON store file { "<EntityName>": [ { "ItemId": "...", ...fields } ], "Connection": [ ... ] }.
// Each family's repository contracts are joined to it in a partial part of their own (InMemoryValidationStore.<Family>.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using Dalsalix.Ecap.Entity;
using Dalsalix.Ecap.TagValidator;
using Dalsalix.Ecap.Infrastructure.Repository.Contracts;
using Newtonsoft.Json.Linq;

namespace Ecap.Platform
{
    public partial class InMemoryValidationStore : IValidationRepository, IRepository
    {
        private readonly JObject store;

        public InMemoryValidationStore(JObject store)
        {
            this.store = store ?? new JObject();
        }

        public static InMemoryValidationStore Load(string path)
        {
            return new InMemoryValidationStore(path == null ? new JObject() : JObject.Parse(File.ReadAllText(path)));
        }

        private IEnumerable<JObject> Items(string entityName)
        {
            return (store[entityName] as JArray)?.OfType<JObject>() ?? Enumerable.Empty<JObject>();
        }

        private IEnumerable<Connection> Connections()
        {
            return Items("Connection").Select(item => item.ToObject<Connection>());
        }

        private static bool HasTag(EntityBase item, string[] tags)
        {
            return tags == null || tags.Length == 0 || (item.Tags != null && item.Tags.Intersect(tags).Any());
        }

        private static bool IsParentOf(Connection c, string childEntityName, string childEntityId, string parentEntityName, string[] tags)
        {
            return c.ChildEntityName == childEntityName && c.ChildEntityID == childEntityId && c.ParentEntityName == parentEntityName && HasTag(c, tags);
        }

        public object GetFullItemById(string itemId, string entityName, Type type)
        {
            return Items(entityName).FirstOrDefault(item => (string)item["ItemId"] == itemId)?.ToObject(type);
        }

        public bool IsConnectionExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId)
        {
            return IsConnectionWithTagsExists(parentEntityName, parentEntityId, childEntityName, childEntityId, null);
        }

        public bool IsConnectionWithTagsExists(string parentEntityName, string parentEntityId, string childEntityName, string childEntityId, string[] tags)
        {
            return Connections().Any(c => c.ParentEntityName == parentEntityName && c.ParentEntityID == parentEntityId
                && c.ChildEntityName == childEntityName && c.ChildEntityID == childEntityId && HasTag(c, tags));
        }

        public object GetParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags, Type type)
        {
            return Items("Connection").FirstOrDefault(item => IsParentOf(item.ToObject<Connection>(), childEntityName, childEntityId, parentEntityName, tags))?.ToObject(type);
        }

        public bool HasAParent(string childEntityName, string childEntityId, string parentEntityName, string[] tags)
        {
            return Connections().Any(c => IsParentOf(c, childEntityName, childEntityId, parentEntityName, tags));
        }

        public bool HasAChild(string parentEntityName, string parentEntityId, string childEntityName, string[] tags)
        {
            return Connections().Any(c => c.ParentEntityName == parentEntityName && c.ParentEntityID == parentEntityId
                && c.ChildEntityName == childEntityName && HasTag(c, tags));
        }

        public IQueryable<T> GetItems<T>(Expression<Func<T, bool>> dataFilters)
        {
            return Items(typeof(T).Name).Select(item => item.ToObject<T>()).AsQueryable().Where(dataFilters);
        }
    }
}
