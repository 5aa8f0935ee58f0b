/*
 * Adds, pages, deletes and summarizes the signed-in user's value records: every read and delete
 * starts from OwnRecords, filtered by the current user id. Inserts stamp that id after looking up
 * the tool, so an unknown tool gives not found and saves nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.Tool.Tool.App.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Users;

namespace QuaviNia.XTime.Tool.Tool;

public interface IRecordDatasAppService
{
    Task<RecordDatasCreateResponseDto> InsertAsync(RecordDatasCreateRequestDto input);
    Task<PagedResultDto<RecordDatasPageResponseDto>> GetPageAsync(RecordDatasPageRequestDto input);
    Task DeleteAsync(Guid id);
    Task<List<TodayStatisticsDto>> GetTodayStatistics(Guid toolId);
}

public class RecordDatasAppService(ToolDbContext dbContext, ICurrentUser currentUser) : IRecordDatasAppService, ITransientDependency
{
    private IQueryable<RecordDatas> OwnRecords => dbContext.RecordDatas.Where(r => r.UserId == currentUser.Id);

    public async Task<RecordDatasCreateResponseDto> InsertAsync(RecordDatasCreateRequestDto input)
    {
        await dbContext.Tools.GetAsync(input.ToolId);
        // Id.Value throws when no user is signed in; the local-time stamp is what today statistics
        // compare with DateTime.Today.
        var record = dbContext.RecordDatas.Add(new() { UserId = currentUser.Id.Value, ToolId = input.ToolId, Value = input.Value, CreationTime = DateTime.Now }).Entity;
        await dbContext.SaveChangesAsync();
        return Map(record);
    }

    public Task<PagedResultDto<RecordDatasPageResponseDto>> GetPageAsync(RecordDatasPageRequestDto input) =>
        OwnRecords.WhereIf(input.ToolId.HasValue, r => r.ToolId == input.ToolId).OrderByDescending(r => r.CreationTime).ToPageAsync(input, Map);

    /// <summary>
    /// An unknown id, or one owned by another user, deletes nothing and raises no error.
    /// </summary>
    public Task DeleteAsync(Guid id) => OwnRecords.Where(r => r.Id == id).ExecuteDeleteAsync();

    public async Task<List<TodayStatisticsDto>> GetTodayStatistics(Guid toolId) =>
        (await OwnRecords.Where(r => r.ToolId == toolId && r.CreationTime >= DateTime.Today).ToListAsync())
            .GroupBy(r => r.CreationTime.Hour).OrderBy(g => g.Key)
            .Select(g => new TodayStatisticsDto { Hour = g.Key, Count = g.Count(), Total = g.Sum(r => r.Value) }).ToList();

    private static RecordDatasPageResponseDto Map(RecordDatas r) =>
        new() { Id = r.Id, ToolId = r.ToolId, Value = r.Value, CreationTime = r.CreationTime };
}
