using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Tool.Tool.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Tool.Tool;

public interface IToolsAdminAppService
{
    Task<ToolsCreateResponseDto> CreateAsync(ToolsCreateRequestDto input);

    Task<ToolsUpdateResponseDto> UpdateAsync(Guid id, ToolsUpdateRequestDto input);

    Task<PagedResultDto<ToolsPageDto>> GetPageAsync(ToolsPageRequestDto input);

    Task<ToolsDto> SelectAsync(Guid id);
}
