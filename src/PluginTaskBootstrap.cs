/*
 * Registers the Oracle SQL request task with the plugin host. PluginTask names the task, its
 * command key and its strategy type. RegisterServiceProvider applies the mapping profile,
 * registers the strategy and the services it depends on, and binds Settings from configuration.
 */
using FluentValidation;
using Agent.Plugins.OracleDBRequest.Configuration.MapperProfiles;
using Agent.Plugins.OracleDBRequest.HttpServices;
using Agent.Plugins.OracleDBRequest.HttpServices.Implementation;
using Agent.Plugins.OracleDBRequest.Models;
using Agent.Plugins.OracleDBRequest.Services;
using Agent.Plugins.OracleDBRequest.Services.Implementation;
using Agent.Plugins.OracleDBRequest.Validator;
using Mapster;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Monq.Plugins.Abstractions;
using Monq.Plugins.Abstractions.Models;

namespace Agent.Plugins.OracleDBRequest;

#nullable disable
public class PluginTaskBootstrap : IPluginTaskBootstrap {
    /// <summary>
    /// The display name and command key are combined into each PluginTask, and a new PluginTask is
    /// built on every read of the property.
    /// </summary>
    private static string Name => "Oracle DB Request Data Flow";
    private static string Command => "oracleDbSqlRequest";

    /// <inheritdoc />
    public PluginTask PluginTask => new(Name, Command, typeof(PluginTaskStrategy));

    /// <summary>
    /// Applies the mapping profile to Mapster's process-wide settings and then fills the container.
    /// Because those settings are global, the profile affects every mapping in the process and is
    /// applied again on each call.
    /// </summary>
    public void RegisterServiceProvider(IServiceCollection services, IConfiguration configuration) {
        TypeAdapterConfig.GlobalSettings.Apply(new TaskParametersProfile());
        
        // Transient, so each resolve builds a new strategy, while the scoped services it uses are
        // shared within one scope.
        services.AddTransient<PluginTaskStrategy>();
        services.AddScoped<IValidator<TaskParameters>, TaskParametersValidator>();
        services.AddScoped<ITaskParametersService, TaskParametersService>();
        services.AddScoped<IMetricCollectorApiHttpService, MetricCollectorApiHttpService>();
        services.AddScoped<IMetricSenderService, MetricSenderService>();
        services.AddScoped<IMetricsProcessorService, MetricsProcessorService>();
        services.AddScoped<IEventLoggerService, EventLoggerService>();
        services.AddScoped<IStreamDataCollectorApiHttpService, StreamDataCollectorApiHttpService>();
        services.AddScoped<IRawSqlService, RawSqlService>();
        services.AddScoped<IEventProcessorService, EventProcessorService>();
        services.AddScoped<IResourceEventSender, ResourceEventSender>();
        // Binds Settings from the whole configuration passed in, making it available through the
        // options pattern.
        services.Configure<Settings>(configuration);
    }
}
