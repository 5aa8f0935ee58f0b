using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Tool.Tool.Public.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Tool.Tool;

public interface IToolsPublicAppService
{
    Task<PagedResultDto<ToolsPageDto>> GetPageAsync(ToolsPageRequestDto input);

    Task<ToolsDto> SelectAsync(Guid id);
}
