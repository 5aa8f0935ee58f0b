/*
 * Creates, updates, pages and reads tools. Create adds a new entity and update loads an existing
 * one, not found if missing; both pass through SaveAsync, which copies name and description and
 * saves, then map to their response DTO. Pages are ordered by name.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using QuaviNia.XTime.Tool.Tool.Admin.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.Tool.Tool;

public interface IToolsAdminAppService
{
    Task<ToolsCreateResponseDto> CreateAsync(ToolsCreateRequestDto input);
    Task<ToolsUpdateResponseDto> UpdateAsync(Guid id, ToolsUpdateRequestDto input);
    Task<PagedResultDto<ToolsPageDto>> GetPageAsync(ToolsPageRequestDto input);
    Task<ToolsDto> SelectAsync(Guid id);
}

public class ToolsAdminAppService(ToolDbContext dbContext) : IToolsAdminAppService, ITransientDependency
{
    public async Task<ToolsCreateResponseDto> CreateAsync(ToolsCreateRequestDto input) =>
        (await SaveAsync(dbContext.Tools.Add(new Tools()).Entity, input)).MapTo<ToolsCreateResponseDto>();

    public async Task<ToolsUpdateResponseDto> UpdateAsync(Guid id, ToolsUpdateRequestDto input) =>
        (await SaveAsync(await dbContext.Tools.GetAsync(id), input)).MapTo<ToolsUpdateResponseDto>();

    public Task<PagedResultDto<ToolsPageDto>> GetPageAsync(ToolsPageRequestDto input) =>
        dbContext.Tools.OrderBy(t => t.Name).ToPageAsync(input, t => t.MapTo<ToolsPageDto>());

    public async Task<ToolsDto> SelectAsync(Guid id) => (await dbContext.Tools.GetAsync(id)).MapTo<ToolsDto>();

    private async Task<Tools> SaveAsync(Tools tool, ToolsCreateRequestDto input)
    {
        tool.Name = input.Name;
        tool.Description = input.Description;
        await dbContext.SaveChangesAsync();
        return tool;
    }
}
