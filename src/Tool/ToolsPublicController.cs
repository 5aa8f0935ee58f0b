/*
 * Public read-only tool endpoints under api/tool/public/tools that mirror the admin page and
 * get-by-id routes. Both forward to IToolsPublicAppService and use the Public.Dtos types, which
 * share names with the admin DTOs but are distinct types. No Authorize attribute appears on this
 * class or on its actions.
 */
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Tool.Tool.Public.Dtos;
namespace QuaviNia.XTime.Tool.Tool
{
    /// <summary>
    /// 小程序小工具查询
    /// </summary>
    [Area("tool")]
    [RemoteService(IsEnabled = true, Name = "Tool")]
    [Route("api/tool/public/tools")]
    public class ToolsPublicController : ToolController
    {
         /// <summary>
         /// Injected public service; the controller holds no other state.
         /// </summary>
         private readonly IToolsPublicAppService _toolsPublicAppService;

        public ToolsPublicController(IToolsPublicAppService toolsPublicAppService)
        {
            _toolsPublicAppService=toolsPublicAppService;
        }
	
		 /// <summary>
        /// 小工具_Public_分页查询
        /// </summary>
        [HttpGet]
        [Route("page")]
        public virtual async Task<PagedResultDto<ToolsPageDto>> GetPageAsync(ToolsPageRequestDto input)
        {
            // The page request is filled from the query string of a GET to .../page.
            return await this._toolsPublicAppService.GetPageAsync(input).ConfigureAwait(false);
        }
        /// <summary>
        /// 小工具_Public_根据ID查询
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public virtual async Task<ToolsDto> SelectAsync(System.Guid id)
        {
            // The id comes from the {id} path segment.
            return await this._toolsPublicAppService.SelectAsync(id).ConfigureAwait(false);
        }
    }
}
