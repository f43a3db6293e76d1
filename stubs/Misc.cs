// Stand-ins for small parts of the ABP packages Volo.Abp.Localization.Abstractions,
// Volo.Abp.Validation.Abstractions and Volo.Abp.Ddd.Domain, not served here.
using System;

namespace Volo.Abp.Localization
{
    public class LocalizableString
    {
        public string Name { get; private init; }

        /// <summary>
        /// This stub keeps only the name and drops TResource, unlike ABP, which also stores the
        /// resource type.
        /// </summary>
        public static LocalizableString Create<TResource>(string name)
        {
            return new LocalizableString { Name = name };
        }
    }
}

namespace Volo.Abp.Validation.StringValues
{
    public class ToggleStringValueType
    {
    }
}

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException : AbpException
    {
        public EntityNotFoundException(Type entityType, object id)
            : base($"There is no such an entity. Entity type: {entityType.FullName}, id: {id}")
        {
        }
    }
}
