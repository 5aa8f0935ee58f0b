// Stand-in for Volo.Abp.Localization (not served here).
using System;
using System.Collections.Generic;

namespace Volo.Abp.Localization
{
    public class AbpLocalizationOptions
    {
        public LocalizationResourceDictionary Resources { get; } = new();
    }

    public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
    {
        /// <summary>
        /// A missing resource is created here; ABP's Get throws instead.
        /// </summary>
        public LocalizationResource Get<TResource>() =>
            TryGetValue(typeof(TResource), out var resource) ? resource : this[typeof(TResource)] = new();
    }

    public class LocalizationResource : List<Type>
    {
        public LocalizationResource AddBaseTypes(params Type[] types)
        {
            AddRange(types);
            return this;
        }
    }
}

namespace Localization.Resources.AbpUi
{
    public class AbpUiResource
    {
    }
}
