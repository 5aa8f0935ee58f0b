// Stand-in for Volo.Abp.Ddd.Application.Contracts and .Ddd.Domain (not served here).
using System;
using System.Collections.Generic;
using Volo.Abp.ExceptionHandling;

namespace Volo.Abp.Application.Dtos
{
    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }
        /// <summary>
        /// Unlike ABP, nothing here rejects values above its default cap of 1000.
        /// </summary>
        public int MaxResultCount { get; set; } = 10;
    }

    public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items)
    {
        public long TotalCount { get; set; } = totalCount;
        public IReadOnlyList<T> Items { get; set; } = items;
    }
}

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException(Type entityType, object id)
        : AbpException($"{entityType.Name} {id} not found."), IHasHttpStatusCode
    {
        public int HttpStatusCode => 404;
    }
}
