using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviNia.XTime.Tool.Tool.App.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Tool.Tool;

public interface IRecordDatasAppService
{
    Task<RecordDatasCreateResponseDto> InsertAsync(RecordDatasCreateRequestDto input);

    Task<PagedResultDto<RecordDatasPageResponseDto>> GetPageAsync(RecordDatasPageRequestDto input);

    Task DeleteAsync(Guid id);

    Task<List<TodayStatisticsDto>> GetTodayStatistics(Guid toolId);
}
