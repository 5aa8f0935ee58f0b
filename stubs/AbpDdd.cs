/*
 * Stand-in for Volo.Abp.Ddd.Application.Contracts and Volo.Abp.Ddd.Domain, which the registries
 * here do not serve: the paging DTOs and the not-found exception that answers 404.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.ExceptionHandling;

namespace Volo.Abp.Application.Dtos
{
    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }

        public int MaxResultCount { get; set; } = 10;
    }

    public class PagedResultDto<T>
    {
        public PagedResultDto(long totalCount, IReadOnlyList<T> items)
        {
            TotalCount = totalCount;
            Items = items;
        }

        public long TotalCount { get; set; }

        public IReadOnlyList<T> Items { get; set; }
    }
}

namespace Volo.Abp.Domain.Entities
{
    public class EntityNotFoundException : AbpException, IHasHttpStatusCode
    {
        public EntityNotFoundException(Type entityType, object id)
            : base($"{entityType.Name} {id} was not found.")
        {
        }

        public int HttpStatusCode => 404;
    }
}
