/*
 * Exposes read-only daily statistics paging under api/tool/app/record-day-statistics, in two
 * forms: plain per-day pages and pages of consecutive-date data. Both actions forward their
 * query-bound request DTO to IRecordDayStatisticsAppService and return its paged result as is.
 * Unlike the record data controller, this class carries no Authorize attribute of its own.
 */
using QuaviNia.XTime.Tool.Tool.App.Dtos;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Content;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Authorization;
using System;
using System.Threading.Tasks;
namespace QuaviNia.XTime.Tool.Tool
{
    /// <summary>
    /// 记录天统计管理_App
    /// </summary>
    [Area("tool")]
    [RemoteService(IsEnabled = true, Name = "Tool")]
    [Route("api/tool/app/record-day-statistics")]
    public class RecordDayStatisticsController: ToolController
    {
        /// <summary>
        /// Injected service that performs both queries; the controller adds no logic of its own.
        /// </summary>
        private readonly IRecordDayStatisticsAppService _recordDayStatisticsAppService;

        public RecordDayStatisticsController(IRecordDayStatisticsAppService recordDayStatisticsAppService)
        {
            _recordDayStatisticsAppService = recordDayStatisticsAppService;
        }

        /// <summary>
        /// 记录天统计_App_分页查询
        /// </summary>
        [HttpGet]
        [Route("page")]
        public async Task<PagedResultDto<RecordDayStatisticsPageResponseDto>> GetPageAsync(RecordDayStatisticsPageRequestDto input)
        {
            // Served at GET .../page; the paging and filter fields come from the query string.
            return await this._recordDayStatisticsAppService.GetPageAsync(input).ConfigureAwait(false);
        }

        /// <summary>
        /// 日统计用户使用记录
        /// </summary>
        [HttpGet]
        [Route("page-continuous")]
        public async Task<PagedResultDto<RecordDayStatisticsContinuousPageResponseDto>> GetPageContinuousDatesAsync(RecordDayStatisticsContinuousPageRequestDto input)
        {
            // Served at GET .../page-continuous, with its own request and response DTO types kept
            // separate from the plain page.
            return await this._recordDayStatisticsAppService.GetPageContinuousDatesAsync(input).ConfigureAwait(false);
        }
    }
}
