using System.Threading.Tasks;
using QuaviNia.XTime.Tool.Tool.App.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Tool.Tool;

public interface IRecordDayStatisticsAppService
{
    Task<PagedResultDto<RecordDayStatisticsPageResponseDto>> GetPageAsync(RecordDayStatisticsPageRequestDto input);

    Task<PagedResultDto<RecordDayStatisticsContinuousPageResponseDto>> GetPageContinuousDatesAsync(RecordDayStatisticsContinuousPageRequestDto input);
}
