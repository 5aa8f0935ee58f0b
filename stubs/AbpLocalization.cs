/*
 * Stand-in for Volo.Abp.Localization (not served here): the options that keep each resource type
 * with its base types, and the shared UI resource.
 */
using System;
using System.Collections.Generic;

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public Dictionary<Type, LocalizationResource> Resources { get; } = new();
    }

    public class LocalizationResource : List<Type>
    {
        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            AddRange(types);
            return this;
        }
    }

    public static class LocalizationResourceExtensions
    {
        public static LocalizationResource Get<TResource>(this Dictionary<Type, LocalizationResource> resources)
        {
            return resources.TryGetValue(typeof(TResource), out var resource) ? resource : resources[typeof(TResource)] = new();
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource
    {
    }
}
