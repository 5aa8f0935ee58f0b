/*
 * Admin endpoints for tools under api/tool/admin/tools: create, update, page and get by id, all
 * forwarded to IToolsAdminAppService. The class requires the Tool.Admin.Tools policy for every
 * action, and create and update each add their own policy, so those calls must satisfy both.
 * Results come back from the service unchanged.
 */
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Tool.Tool.Admin.Dtos;
namespace QuaviNia.XTime.Tool.Tool
{
    /// <summary>
    /// Admin小工具管理
    /// </summary>
    [Area("tool")]
    [RemoteService(IsEnabled = true, Name = "Tool")]
    [Route("api/tool/admin/tools")]
    [Authorize("Tool.Admin.Tools")]
    public class ToolsAdminController : ToolController
    {
         /// <summary>
         /// Injected admin service; all work happens there.
         /// </summary>
         private readonly IToolsAdminAppService _toolsAdminAppService;

        public ToolsAdminController(IToolsAdminAppService toolsAdminAppService)
        {
            _toolsAdminAppService=toolsAdminAppService;
        }
	
		 /// <summary>
        /// 小工具_Admin_创建
        /// </summary>
        [HttpPost]
        [Authorize("Tool.Admin.Tools.Create")]
        public virtual async Task<ToolsCreateResponseDto> CreateAsync(ToolsCreateRequestDto input)
        {
            // POST to the base route; the caller needs Tool.Admin.Tools and
            // Tool.Admin.Tools.Create.
            return await this._toolsAdminAppService.CreateAsync(input).ConfigureAwait(false);
        }
        /// <summary>
        /// 小工具_Admin_更新
        /// </summary>
        [HttpPut]
        [Authorize("Tool.Admin.Tools.Update")]
        public virtual async Task<ToolsUpdateResponseDto> UpdateAsync(System.Guid id, ToolsUpdateRequestDto input)
        {
            return await this._toolsAdminAppService.UpdateAsync(id, input).ConfigureAwait(false);
        }
        /// <summary>
        /// 小工具_Admin_分页查询
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<ToolsPageDto>> GetPageAsync(ToolsPageRequestDto input)
        {
            // Paging uses the Admin.Dtos request type, which is separate from the public one of
            // the same name.
            return await this._toolsAdminAppService.GetPageAsync(input).ConfigureAwait(false);
        }
        /// <summary>
        /// 小工具_Admin_根据ID查询
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public virtual async Task<ToolsDto> SelectAsync(System.Guid id)
        {
            // GET {id}, guarded only by the class-level policy.
            return await this._toolsAdminAppService.SelectAsync(id).ConfigureAwait(false);
        }
    }
}
