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
