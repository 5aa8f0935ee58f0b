/*
 * Defines the tool and record entities and shared query helpers. GetAsync turns a missing tool
 * into a not-found exception, ToPageAsync counts the query and fetches one page in the database
 * before mapping rows in memory, and MapTo copies a tool into any tool DTO type.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.Tool.Tool.Admin.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.Tool.Tool;

public class Tools
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
}

public class RecordDatas
{
    public Guid Id { get; set; }
    public Guid UserId { get; set; }
    public Guid ToolId { get; set; }
    public decimal Value { get; set; }
    public DateTime CreationTime { get; set; }
}

public static class ToolsQueryExtensions
{
    public static async Task<Tools> GetAsync(this DbSet<Tools> tools, Guid id) =>
        await tools.FindAsync(id) ?? throw new EntityNotFoundException(typeof(Tools), id);

    public static async Task<PagedResultDto<TDto>> ToPageAsync<T, TDto>(this IQueryable<T> query, PagedResultRequestDto input, Func<T, TDto> map) =>
        new(await query.CountAsync(), (await query.PageBy(input.SkipCount, input.MaxResultCount).ToListAsync()).Select(map).ToList());

    public static TDto MapTo<TDto>(this Tools tool)
        where TDto : ToolsDto, new() => new TDto { Id = tool.Id, Name = tool.Name, Description = tool.Description };
}
