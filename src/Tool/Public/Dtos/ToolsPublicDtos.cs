/*
 * Public aliases of the admin tool DTOs, adding no fields.
 */
namespace QuaviNia.XTime.Tool.Tool.Public.Dtos;

public class ToolsPageRequestDto : Admin.Dtos.ToolsPageRequestDto
{
}

public class ToolsDto : Admin.Dtos.ToolsDto
{
}

public class ToolsPageDto : ToolsDto
{
}
