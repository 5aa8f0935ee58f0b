/*
 * Request and response shapes for value records and their statistics: a record ties a decimal
 * value to a tool, its response adds id and creation time, and statistics are given per hour, per
 * user, tool and day, or as runs of consecutive days.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Tool.Tool.App.Dtos;

public class RecordDatasCreateRequestDto
{
    public Guid ToolId { get; set; }
    public decimal Value { get; set; }
}

public class RecordDatasCreateResponseDto : RecordDatasCreateRequestDto
{
    public Guid Id { get; set; }
    public DateTime CreationTime { get; set; }
}

public class RecordDatasPageResponseDto : RecordDatasCreateResponseDto
{
}

public class RecordDatasPageRequestDto : PagedResultRequestDto
{
    /// <summary>
    /// When null, records of every tool are paged.
    /// </summary>
    public Guid? ToolId { get; set; }
}

public class TodayStatisticsDto
{
    public int Hour { get; set; }
    public int Count { get; set; }
    public decimal Total { get; set; }
}

public class RecordDayStatisticsPageRequestDto : RecordDatasPageRequestDto
{
    /// <summary>
    /// When null, days of all users are counted, not only the caller's.
    /// </summary>
    public Guid? UserId { get; set; }
}

public class RecordDayStatisticsContinuousPageRequestDto : RecordDayStatisticsPageRequestDto
{
}

public class RecordDayStatisticsPageResponseDto
{
    public Guid UserId { get; set; }
    public Guid ToolId { get; set; }
    public DateTime Date { get; set; }
    public int Count { get; set; }
    public decimal Total { get; set; }
}

public class RecordDayStatisticsContinuousPageResponseDto
{
    public Guid UserId { get; set; }
    public Guid ToolId { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public int Days { get; set; }
}
