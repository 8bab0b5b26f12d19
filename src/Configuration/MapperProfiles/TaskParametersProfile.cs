/*
 * Registers Mapster mappings that split one TaskParameters object into the separate options type
 * each service takes. Pairs with no Map call rely on Mapster's default matching of same-named
 * members. The other pairs pull values from the nested SendAsEvents, SendAsMetrics and
 * QueryResponseTimeMetric sections.
 */
using Agent.Plugins.OracleDBRequest.Extensions;
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.ServiceOptions;
using Mapster;

namespace Agent.Plugins.OracleDBRequest.Configuration.MapperProfiles;

public class TaskParametersProfile : IRegister
{
    public void Register(TypeAdapterConfig config)
    {
        // These two options types get values only where their member names match TaskParameters
        // members.
        config.NewConfig<TaskParameters, LogOptions>();
        config.NewConfig<TaskParameters, RawSqlConnectionOptions>();
        
        config.NewConfig<TaskParameters, ResourceEventSenderOptions>()
            .Map(dst => dst.SendEventsBatchSize, src => src.SendAsEvents.BatchSize)
            .Map(dst => dst.Labels, src => src.SendAsEvents.Labels);
        
        // Value and label column names come from the TableConversion subsection. The suffix and
        // labels come straight from SendAsMetrics.
        config.NewConfig<TaskParameters, MetricsProcessorOptions>()
            .Map(dst => dst.ValueColumnName, src => src.SendAsMetrics.TableConversion.ValueColumn)
            .Map(dst => dst.MetricNameSuffix, src => src.SendAsMetrics.MetricNameSuffix)
            .Map(dst => dst.Labels, src => src.SendAsMetrics.Labels)
            .Map(dst => dst.LabelColumnNames, src => src.SendAsMetrics.TableConversion.LabelColumns);
            
        config.NewConfig<TaskParameters, TimeMetricsProcessorOptions>()
            .Map(dst => dst.Labels, src => src.QueryResponseTimeMetric.Labels);

        // The three time settings go through ToTimeSpan before they are assigned.
        config.NewConfig<TaskParameters, MetricsSenderOptions>()
            .Map(dst => dst.SendMetricsBatchSize, src => src.SendAsMetrics.BatchSize)
            .Map(dst => dst.WriteTimeout, src => src.SendAsMetrics.WriteTimeout.ToTimeSpan())
            .Map(dst => dst.WriteMinBackoff, src => src.SendAsMetrics.WriteMinBackoff.ToTimeSpan())
            .Map(dst => dst.WriteMaxBackoff, src => src.SendAsMetrics.WriteMaxBackoff.ToTimeSpan());
    }
}
