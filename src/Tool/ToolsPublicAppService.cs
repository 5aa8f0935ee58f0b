/*
 * Read-only access to tools: name-ordered paging and lookup by id, which gives not found for an
 * unknown id; the queries match the admin service but map to the public DTO types.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using QuaviNia.XTime.Tool.Tool.Public.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.Tool.Tool;

public interface IToolsPublicAppService
{
    Task<PagedResultDto<ToolsPageDto>> GetPageAsync(ToolsPageRequestDto input);
    Task<ToolsDto> SelectAsync(Guid id);
}

public class ToolsPublicAppService(ToolDbContext dbContext) : IToolsPublicAppService, ITransientDependency
{
    public Task<PagedResultDto<ToolsPageDto>> GetPageAsync(ToolsPageRequestDto input) =>
        dbContext.Tools.OrderBy(t => t.Name).ToPageAsync(input, t => t.MapTo<ToolsPageDto>());

    public async Task<ToolsDto> SelectAsync(Guid id) => (await dbContext.Tools.GetAsync(id)).MapTo<ToolsDto>();
}
