/*
 * Request and response shapes for tools; responses inherit name and description and add the id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Tool.Tool.Admin.Dtos;

public class ToolsCreateRequestDto
{
    /// <summary>
    /// A missing or empty name fails model validation, giving 400 before the action runs.
    /// </summary>
    [Required]
    public string Name { get; set; }
    public string Description { get; set; }
}

public class ToolsUpdateRequestDto : ToolsCreateRequestDto
{
}

public class ToolsPageRequestDto : PagedResultRequestDto
{
}

public class ToolsDto : ToolsCreateRequestDto
{
    public Guid Id { get; set; }
}

public class ToolsPageDto : ToolsDto
{
}

public class ToolsCreateResponseDto : ToolsDto
{
}

public class ToolsUpdateResponseDto : ToolsDto
{
}
