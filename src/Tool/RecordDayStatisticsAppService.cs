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
