/*
 * Exposes the usage record endpoints under api/tool/app/record-datas: create, page, delete by id
 * and a per-id statistics list for today. Every action hands its bound input straight to
 * IRecordDatasAppService and returns that service's result unchanged, so validation and data rules
 * live behind the interface. The class-level Authorize attribute means every action here needs an
 * authenticated caller.
 */
using QuaviNia.XTime.Tool.Tool.App.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
namespace QuaviNia.XTime.Tool.Tool
{
    /// <summary>
    /// 记录数据管理_App
    /// </summary>
    [Area("tool")]
    [RemoteService(IsEnabled = true, Name = "Tool")]
    [Route("api/tool/app/record-datas")]
    [Authorize]
    public class RecordDatasController : ToolController
    {
        /// <summary>
        /// Injected by the DI container; this is the only state the controller holds.
        /// </summary>
        private readonly IRecordDatasAppService _recordDatasAppService;

        public RecordDatasController(IRecordDatasAppService recordDatasAppService)
        {
            _recordDatasAppService = recordDatasAppService;
        }

        /// <summary>
        /// 记录数据_App_根据ID新增
        /// </summary>
        [HttpPost]
        public async Task<RecordDatasCreateResponseDto> InsertAsync(RecordDatasCreateRequestDto input)
        {
            return await this._recordDatasAppService.InsertAsync(input).ConfigureAwait(false);
        }
        /// <summary>
        /// 记录数据_App_分页查询
        /// </summary>
        [HttpGet]
        [Route("page")]
        public async Task<PagedResultDto<RecordDatasPageResponseDto>> GetPageAsync(RecordDatasPageRequestDto input)
        {
            return await this._recordDatasAppService.GetPageAsync(input).ConfigureAwait(false);
        }
        /// <summary>
        /// 记录数据_App_根据ID删除
        /// </summary>
        [HttpDelete]
        [Route("{id}")]
        public async Task DeleteAsync(Guid id)
        {
            await this._recordDatasAppService.DeleteAsync(id).ConfigureAwait(false);
        }

        /// <summary>
        /// 记录数据 今天统计
        /// </summary>
        [HttpGet]
        [Route("today-statistics/{id}")]
        public async Task<List<TodayStatisticsDto>> GetTodayStatistics(Guid id)
        {
            // Path id is passed through unchanged; the result is a list, so it may be empty.
            return await this._recordDatasAppService.GetTodayStatistics(id).ConfigureAwait(false);
        }
    }
}
