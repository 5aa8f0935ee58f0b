using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Tool.Tool.Public.Dtos;

public class ToolsPageRequestDto : PagedResultRequestDto
{
}

public class ToolsDto : Admin.Dtos.ToolsDto
{
}

public class ToolsPageDto : ToolsDto
{
}
