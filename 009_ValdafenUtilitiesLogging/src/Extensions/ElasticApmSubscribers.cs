using Elastic.Apm.Azure.CosmosDb;
using Elastic.Apm.Azure.ServiceBus;
using Elastic.Apm.Azure.Storage;
using Elastic.Apm.DiagnosticSource;
using Elastic.Apm.Elasticsearch;
using Elastic.Apm.EntityFrameworkCore;
using Elastic.Apm.GrpcClient;
using Elastic.Apm.SqlClient;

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
}
