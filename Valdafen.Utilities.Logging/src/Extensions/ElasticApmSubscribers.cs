using Elastic.Apm;
using Elastic.Apm.Azure.CosmosDb;
using Elastic.Apm.Azure.ServiceBus;
using Elastic.Apm.Azure.Storage;
using Elastic.Apm.DiagnosticSource;
using Elastic.Apm.Elasticsearch;
using Elastic.Apm.EntityFrameworkCore;
using Elastic.Apm.GrpcClient;
using Elastic.Apm.SqlClient;
using Microsoft.Extensions.Configuration;
using Valdafen.Utilities.Logging.Configuration;

namespace Valdafen.Utilities.Logging.Extensions;

/// <summary>
/// Subscribers the host extensions subscribe the agent to; this set is broader than the two
/// that Setup subscribes directly.
/// </summary>
internal static class ElasticApmSubscribers
{
    internal static IDiagnosticsSubscriber[] All() =>
    [
        new HttpDiagnosticsSubscriber(),
        new SqlClientDiagnosticSubscriber(),
        new EfCoreDiagnosticsSubscriber(),
        new ElasticsearchDiagnosticsSubscriber(),
        new GrpcClientDiagnosticSubscriber(),
        new AzureBlobStorageDiagnosticsSubscriber(),
        new AzureQueueStorageDiagnosticsSubscriber(),
        new AzureFileShareStorageDiagnosticsSubscriber(),
        new AzureCosmosDbDiagnosticsSubscriber(),
        new AzureMessagingServiceBusDiagnosticsSubscriber(),
        new MicrosoftAzureServiceBusDiagnosticsSubscriber(),
    ];

    /// <summary>
    /// Sets the agent up once with <see cref="ElasticConfigurationReader"/> over the given configuration and
    /// subscribes it to <see cref="All"/>.
    /// </summary>
    internal static void SetupAgent(IConfiguration configuration)
    {
        if (!Agent.IsConfigured) Agent.Setup(new AgentComponents(configurationReader: new ElasticConfigurationReader(configuration)));
        Agent.Subscribe(All());
    }
}
