/*
 * Reports record counts and totals per user, tool and day, and folds those days into runs of
 * consecutive days. Both public methods take the newest-first day list from GetDaysAsync and page
 * it in memory with Page; no current-user filter applies.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.Tool.Tool.App.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.Tool.Tool;

public interface IRecordDayStatisticsAppService
{
    Task<PagedResultDto<RecordDayStatisticsPageResponseDto>> GetPageAsync(RecordDayStatisticsPageRequestDto input);
    Task<PagedResultDto<RecordDayStatisticsContinuousPageResponseDto>> GetPageContinuousDatesAsync(RecordDayStatisticsContinuousPageRequestDto input);
}

public class RecordDayStatisticsAppService(ToolDbContext dbContext) : IRecordDayStatisticsAppService, ITransientDependency
{
    public async Task<PagedResultDto<RecordDayStatisticsPageResponseDto>> GetPageAsync(RecordDayStatisticsPageRequestDto input) =>
        Page(await GetDaysAsync(input), input);

    public async Task<PagedResultDto<RecordDayStatisticsContinuousPageResponseDto>> GetPageContinuousDatesAsync(RecordDayStatisticsContinuousPageRequestDto input)
    {
        // Days come newest first: in a run of consecutive days, Date plus index stays the same.
        var runs = (await GetDaysAsync(input)).GroupBy(d => (d.UserId, d.ToolId))
            .SelectMany(g => g.Select((d, i) => (d, i)).GroupBy(x => x.d.Date.AddDays(x.i), x => x.d))
            .Select(r => new RecordDayStatisticsContinuousPageResponseDto { UserId = r.First().UserId, ToolId = r.First().ToolId, StartDate = r.Last().Date, EndDate = r.First().Date, Days = r.Count() });
        // Runs leave SelectMany grouped by user and tool, so they are re-sorted by end date.
        return Page(runs.OrderByDescending(r => r.EndDate).ToList(), input);
    }

    private async Task<List<RecordDayStatisticsPageResponseDto>> GetDaysAsync(RecordDayStatisticsPageRequestDto input)
    {
        // SQLite cannot sum decimals: grouped in memory.
        var records = await dbContext.RecordDatas.WhereIf(input.UserId.HasValue, r => r.UserId == input.UserId)
            .WhereIf(input.ToolId.HasValue, r => r.ToolId == input.ToolId).ToListAsync();
        return records.GroupBy(r => (r.UserId, r.ToolId, r.CreationTime.Date)).OrderByDescending(g => g.Key.Date)
            .Select(g => new RecordDayStatisticsPageResponseDto { UserId = g.Key.UserId, ToolId = g.Key.ToolId, Date = g.Key.Date, Count = g.Count(), Total = g.Sum(r => r.Value) }).ToList();
    }

    /// <summary>
    /// TotalCount is the size of the whole list; a skip past its end gives an empty page with the
    /// full count.
    /// </summary>
    private static PagedResultDto<T> Page<T>(List<T> items, PagedResultRequestDto input) =>
        new(items.Count, items.Skip(input.SkipCount).Take(input.MaxResultCount).ToList());
}
