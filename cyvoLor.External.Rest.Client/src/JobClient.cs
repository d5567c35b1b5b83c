using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using cyvoLor.External.Rest.Client.Models;

namespace cyvoLor.External.Rest.Client
{
    /// <summary>
    /// Client für den cyvoLor-Server Jobs-Endpunkt
    /// </summary>
    public class JobClient : IJobProcessingService, IDisposable
    {
        private readonly string _baseUrl;
        private readonly HttpClient _httpClient;
        private readonly bool _disposeHttpClient;

        /// <summary>
        /// Erstellt eine neue Instanz des JobClient mit einem benutzerdefinierten HttpClient
        /// </summary>
        /// <param name="baseUrl">Basis-URL des cyvoLor-Servers</param>
        /// <param name="httpClient">Benutzerdefinierter HttpClient</param>
        public JobClient(string baseUrl, HttpClient httpClient)
        {
            // This constructor never sets BaseAddress or default headers on the given client. Each
            // request here builds its URI from baseUrl, so baseUrl must already be absolute, or
            // the caller's client must carry a BaseAddress that a relative baseUrl can resolve
            // against.
            _baseUrl = baseUrl ?? throw new ArgumentNullException(nameof(baseUrl));
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            // The caller owns the injected client, so Dispose leaves it open and it can be shared
            // across several JobClient instances.
            _disposeHttpClient = false;
        }

        /// <summary>
        /// Erstellt eine neue Instanz des JobClient mit einer konfigurierbaren Timeout-Einstellung
        /// </summary>
        /// <param name="baseUrl">Basis-URL des cyvoLor-Servers</param>
        /// <param name="timeout">Timeout für HTTP-Anfragen (Standard: 60 Sekunden)</param>
        public JobClient(string baseUrl, TimeSpan? timeout = null)
        {
            _baseUrl = baseUrl ?? throw new ArgumentNullException(nameof(baseUrl));
            // This client is created here, so this instance owns it and Dispose releases it.
            _httpClient = new HttpClient
            {
                BaseAddress = new Uri(_baseUrl, UriKind.RelativeOrAbsolute),
                Timeout = timeout ?? TimeSpan.FromSeconds(60)
            };
            // Clearing first keeps application/json as the only Accept value on the owned client.
            _httpClient.DefaultRequestHeaders.Accept.Clear();
            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            _disposeHttpClient = true;
        }

        /// <summary>
        /// Erstellt einen neuen einzelnen oder in fixe Seiten geteilten Job
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestProcess">Prozessinformationen</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public ResponseJobInfo CreateProcess(string token, RequestProcessInfo requestProcess)
        {
            // The synchronous wrappers block the calling thread until the async call ends.
            // GetAwaiter().GetResult() rethrows the original exception rather than wrapping it in
            // an AggregateException.
            return CreateProcessAsync(token, requestProcess).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Startet den Prozess und erstellt die zugehörigen Jobs
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestProcessInfo">Startinformationen für den Prozess</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public ResponseJobInfo CommitProcess(string token, long jobId, StartProcessInfo requestProcessInfo)
        {
            return CommitProcessAsync(token, jobId, requestProcessInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Fügt einen weiteren einzelnen Auftrag an einen Prozess an
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public ResponseJobInfo AddSingleFileToProcess(string token, long jobId, RequestProcessSimpleFileInfo requestJobInfo)
        {
            return AddSingleFileToProcessAsync(token, jobId, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Fügt einen weiteren Auftrag "split on fixed pages" an einen Prozess an
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public ResponseJobInfo AddSplitOnFixedPageFileToProcess(string token, long jobId, RequestProcessSplitOnFixedPageFileInfo requestJobInfo)
        {
            return AddSplitOnFixedPageFileToProcessAsync(token, jobId, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Fügt einen weiteren Auftrag "split on mark" an einen Prozess an
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public ResponseJobInfo AddSplitOnMarkFileToProcess(string token, long jobId, RequestProcessSplitOnMarkFileInfo requestJobInfo)
        {
            return AddSplitOnMarkFileToProcessAsync(token, jobId, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Fügt eine weitere Anlage an einen vorhandenen Prozess an
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public ResponseJobInfo AddAtachmentFileToProcess(string token, long jobId, RequestSimpleFileInfo requestJobInfo)
        {
            return AddAtachmentFileToProcessAsync(token, jobId, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Fügt eine weitere Anlage an eine vorhandene Datei an
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="fileId">Datei-ID</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public ResponseJobInfo AddAtachmentFileToProcessAndFile(string token, long jobId, long fileId, RequestSimpleFileInfo requestJobInfo)
        {
            return AddAtachmentFileToProcessAndFileAsync(token, jobId, fileId, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Erstellt und startet einen neuen einzelnen Auftrag
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public ResponseJobInfo CreateStartSingleFileProcess(string token, RequestProcessSimpleFileInfo requestJobInfo)
        {
            return CreateStartSingleFileProcessAsync(token, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Erstellt und startet einen Job für Briefe, die durch fixe Seitenzahl zu Barcodes aufgeteilt werden sollen
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public ResponseJobInfo CreateStartSplitOnFixedPagesFileProcess(string token, RequestProcessSplitOnFixedPageWithAttachmentsFileInfo requestJobInfo)
        {
            return CreateStartSplitOnFixedPagesFileProcessAsync(token, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Erstellt und startet einen Job für Briefe, die durch die Suche eines Begriffs zu Barcodes aufgeteilt werden sollen
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public ResponseJobInfo CreateStartSplitOnMarkFileProcess(string token, RequestProcessSplitOnMarkWithAttachmentsFileInfo requestJobInfo)
        {
            return CreateStartSplitOnMarkFileProcessAsync(token, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gibt die Jobdetails zu einer Job-ID zurück
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <returns>Jobdetails</returns>
        public ResponseJobInfo GetJobDetailsById(string token, long jobId)
        {
            return GetJobDetailsByIdAsync(token, jobId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Ermittelt die kundenspezifischen Attribute zu einem Job
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <returns>Job-Attribute</returns>
        public JobAttributesResponse GetJobsCustomerAttributes(string token, long jobId)
        {
            return GetJobsCustomerAttributesAsync(token, jobId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Setzt kundenspezifische Attribute für einen Job
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestProcess">Prozessinformationen mit zu setzenden Attributen</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public JobAttributesResponse ChangeJobAttributes(string token, long jobId, RequestProcessInfo requestProcess)
        {
            return ChangeJobAttributesAsync(token, jobId, requestProcess).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Sucht nach Jobinformationen anhand verschiedener Filterkriterien
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Suchkriterien</param>
        /// <returns>Suchergebnisse</returns>
        public SimpleResponseSearchJobInfo SearchJobDetailsSmall(string token, RequestJobInfo requestJobInfo)
        {
            return SearchJobDetailsSmallAsync(token, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Sucht nach Jobinformationen anhand verschiedener Filterkriterien mit detaillierten Antworten
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Suchkriterien</param>
        /// <returns>Detaillierte Suchergebnisse</returns>
        public ResponseJobInfoOld SearchJobDetails(string token, RequestJobInfo requestJobInfo)
        {
            return SearchJobDetailsAsync(token, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Löscht eine Datei (gilt für einzelne Aufträge, splitOnFixedPage- und splitOnMarkJobs)
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="fileId">Datei-ID</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public DeleteShortResponse DeleteJobsOriginalFile(string token, long jobId, long fileId)
        {
            return DeleteJobsOriginalFileAsync(token, jobId, fileId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Löscht einen Job
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public SimpleResponseJobInfo DeleteJob(string token, long jobId)
        {
            return DeleteJobAsync(token, jobId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Löscht mehrere Jobs
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Job-IDs</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public SimpleResponseJobInfo DeleteJobs(string token, RequestJobIds requestJobInfo)
        {
            return DeleteJobsAsync(token, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Setzt Jobs, die im Status "Verteilung" sind, auf "Verteilung fertig"
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Job-IDs</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public SimpleResponseJobInfo MarkJobsDistributionReady(string token, RequestJobIds requestJobInfo)
        {
            return MarkJobsDistributionReadyAsync(token, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Setzt Jobs von Selfcare auf "Warte auf Zahlungseingang"
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Job-IDs</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public SimpleResponseJobInfo MarkJobsUserWaitForPayment(string token, RequestJobIds requestJobInfo)
        {
            return MarkJobsUserWaitForPaymentAsync(token, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Ändert den Besitzer eines Jobs
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Job- und neue Kunden-IDs</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public SimpleResponseJobInfo ChangeJobsOwner(string token, RequestJobIdsChangeOwner requestJobInfo)
        {
            return ChangeJobsOwnerAsync(token, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Setzt den Status von Jobs auf einen bestimmten Wert
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Job-IDs und Statuscode</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public SimpleResponseJobInfo SetJobsStatus(string token, RequestJobIdsForStatus requestJobInfo)
        {
            return SetJobsStatusAsync(token, requestJobInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Erstellt einen neuen einzelnen oder in fixe Seiten geteilten Job
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestProcess">Prozessinformationen</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<ResponseJobInfo> CreateProcessAsync(string token, RequestProcessInfo requestProcess, CancellationToken cancellationToken = default)
        {
            // The token is checked before the body, so a call with a blank token and a null body
            // fails with ArgumentException for the token.
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestProcess, nameof(requestProcess));

            // The body is serialized with default System.Text.Json options. JSON property names
            // therefore match the C# property names exactly, with no camel-casing.
            var content = new StringContent(JsonSerializer.Serialize(requestProcess), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl);
            // The token goes only on this request, not on the shared client's default headers.
            // This keeps calls with different tokens on one client separate.
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            // ConfigureAwait(false) keeps continuations off any captured synchronization context.
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            // Any non-2xx status throws HttpRequestException here, before the body is read. Error
            // payloads from the server are therefore never parsed into a result.
            response.EnsureSuccessStatusCode();
            // The server wraps this payload in CoreResult, and only its Result is handed back.
            // Deserialization uses default options, so property name matching is case-sensitive.
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            // A JSON "null" body or a missing Result yields an empty ResponseJobInfo instead of
            // null. Callers cannot tell that case apart from an empty result by null checks.
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Startet den Prozess und erstellt die zugehörigen Jobs
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestProcessInfo">Startinformationen für den Prozess</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<ResponseJobInfo> CommitProcessAsync(string token, long jobId, StartProcessInfo requestProcessInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestProcessInfo, nameof(requestProcessInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestProcessInfo), Encoding.UTF8, "application/json");
            // Committing uses PUT on the job's own URI. For example, jobId 42 gives
            // "{baseUrl}/42".
            using var request = new HttpRequestMessage(HttpMethod.Put, $"{_baseUrl}/{jobId}");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Fügt einen weiteren einzelnen Auftrag an einen Prozess an
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<ResponseJobInfo> AddSingleFileToProcessAsync(string token, long jobId, RequestProcessSimpleFileInfo requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            // This appends a single file to an existing process, at
            // "{baseUrl}/{jobId}/singleFiles".
            using var request = new HttpRequestMessage(HttpMethod.Post, $"{_baseUrl}/{jobId}/singleFiles");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Fügt einen weiteren Auftrag "split on fixed pages" an einen Prozess an
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<ResponseJobInfo> AddSplitOnFixedPageFileToProcessAsync(string token, long jobId, RequestProcessSplitOnFixedPageFileInfo requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            // Same shape as the single-file route, but the server splits the letters by a fixed
            // page count.
            using var request = new HttpRequestMessage(HttpMethod.Post, $"{_baseUrl}/{jobId}/splitOnFixedPageFiles");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Fügt einen weiteren Auftrag "split on mark" an einen Prozess an
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<ResponseJobInfo> AddSplitOnMarkFileToProcessAsync(string token, long jobId, RequestProcessSplitOnMarkFileInfo requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            // Same shape as the single-file route, but the server splits the letters on a search
            // term.
            using var request = new HttpRequestMessage(HttpMethod.Post, $"{_baseUrl}/{jobId}/splitOnMarkFiles");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Fügt eine weitere Anlage an einen vorhandenen Prozess an
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<ResponseJobInfo> AddAtachmentFileToProcessAsync(string token, long jobId, RequestSimpleFileInfo requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            // This attachment is bound to the whole process, not to one file.
            using var request = new HttpRequestMessage(HttpMethod.Post, $"{_baseUrl}/{jobId}/attachments");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Fügt eine weitere Anlage an eine vorhandene Datei an
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="fileId">Datei-ID</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<ResponseJobInfo> AddAtachmentFileToProcessAndFileAsync(string token, long jobId, long fileId, RequestSimpleFileInfo requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            // This attachment is bound to one file inside the job. For example, jobId 42 and
            // fileId 7 give "{baseUrl}/42/singleFiles/7/attachments".
            using var request = new HttpRequestMessage(HttpMethod.Post, $"{_baseUrl}/{jobId}/singleFiles/{fileId}/attachments");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Erstellt und startet einen neuen einzelnen Auftrag
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<ResponseJobInfo> CreateStartSingleFileProcessAsync(string token, RequestProcessSimpleFileInfo requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            // Unlike AddSingleFileToProcessAsync, there is no jobId in the path: this call creates
            // the process and starts it in one request.
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/singleFiles");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Erstellt und startet einen Job für Briefe, die durch fixe Seitenzahl zu Barcodes aufgeteilt werden sollen
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<ResponseJobInfo> CreateStartSplitOnFixedPagesFileProcessAsync(string token, RequestProcessSplitOnFixedPageWithAttachmentsFileInfo requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/splitOnFixedPageFiles");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Erstellt und startet einen Job für Briefe, die durch die Suche eines Begriffs zu Barcodes aufgeteilt werden sollen
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Dateiinformationen</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<ResponseJobInfo> CreateStartSplitOnMarkFileProcessAsync(string token, RequestProcessSplitOnMarkWithAttachmentsFileInfo requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/splitOnMarkFiles");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Gibt die Jobdetails zu einer Job-ID zurück
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Jobdetails</returns>
        public async Task<ResponseJobInfo> GetJobDetailsByIdAsync(string token, long jobId, CancellationToken cancellationToken = default)
        {
            // GET requests send no content, so only the token is checked.
            ValidateToken(token);

            using var request = new HttpRequestMessage(HttpMethod.Get, $"{_baseUrl}/{jobId}");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Ermittelt die kundenspezifischen Attribute zu einem Job
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Job-Attribute</returns>
        public async Task<JobAttributesResponse> GetJobsCustomerAttributesAsync(string token, long jobId, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);

            using var request = new HttpRequestMessage(HttpMethod.Get, $"{_baseUrl}/{jobId}/attributes");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            // The attributes endpoint returns JobAttributesResponse directly, without the
            // CoreResult wrapper used by most other calls. Wrapping it here would break
            // deserialization.
            var resultObj = await JsonSerializer.DeserializeAsync<JobAttributesResponse>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            // A "null" body yields an empty JobAttributesResponse rather than null.
            return resultObj ?? new JobAttributesResponse();
        }

        /// <summary>
        /// Setzt kundenspezifische Attribute für einen Job
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="requestProcess">Prozessinformationen mit zu setzenden Attributen</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<JobAttributesResponse> ChangeJobAttributesAsync(string token, long jobId, RequestProcessInfo requestProcess, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestProcess, nameof(requestProcess));

            var content = new StringContent(JsonSerializer.Serialize(requestProcess), Encoding.UTF8, "application/json");
            // Setting attributes uses POST on the same URI that the GET above reads from.
            using var request = new HttpRequestMessage(HttpMethod.Post, $"{_baseUrl}/{jobId}/attributes");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<JobAttributesResponse>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj ?? new JobAttributesResponse();
        }

        /// <summary>
        /// Sucht nach Jobinformationen anhand verschiedener Filterkriterien
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Suchkriterien</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Suchergebnisse</returns>
        public async Task<SimpleResponseSearchJobInfo> SearchJobDetailsSmallAsync(string token, RequestJobInfo requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            // "/small" returns the compact SimpleResponseSearchJobInfo, while "/searchJobDetails"
            // returns ResponseJobInfoOld. The two searches take the same criteria type.
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/small");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<SimpleResponseSearchJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new SimpleResponseSearchJobInfo();
        }

        /// <summary>
        /// Sucht nach Jobinformationen anhand verschiedener Filterkriterien mit detaillierten Antworten
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Suchkriterien</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Detaillierte Suchergebnisse</returns>
        public async Task<ResponseJobInfoOld> SearchJobDetailsAsync(string token, RequestJobInfo requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/searchJobDetails");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfoOld>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfoOld();
        }

        /// <summary>
        /// Löscht eine Datei (gilt für einzelne Aufträge, splitOnFixedPage- und splitOnMarkJobs)
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="fileId">Datei-ID</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<DeleteShortResponse> DeleteJobsOriginalFileAsync(string token, long jobId, long fileId, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);

            // This deletes one original file from the job, not the job itself.
            using var request = new HttpRequestMessage(HttpMethod.Delete, $"{_baseUrl}/{jobId}/originalFiles/{fileId}");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            // This response is also read unwrapped, as DeleteShortResponse, not through
            // CoreResult.
            var resultObj = await JsonSerializer.DeserializeAsync<DeleteShortResponse>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj ?? new DeleteShortResponse();
        }

        /// <summary>
        /// Löscht einen Job
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="jobId">Job-ID</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<SimpleResponseJobInfo> DeleteJobAsync(string token, long jobId, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);

            // This deletes a single job by URI. The bulk variant below sends its ids in the body
            // instead.
            using var request = new HttpRequestMessage(HttpMethod.Delete, $"{_baseUrl}/{jobId}");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<SimpleResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new SimpleResponseJobInfo();
        }

        /// <summary>
        /// Löscht mehrere Jobs
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Job-IDs</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<SimpleResponseJobInfo> DeleteJobsAsync(string token, RequestJobIds requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            // The job ids travel as a JSON body on a DELETE request to baseUrl, so any proxy in
            // between must forward DELETE bodies.
            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Delete, _baseUrl);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<SimpleResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new SimpleResponseJobInfo();
        }

        /// <summary>
        /// Setzt Jobs, die im Status "Verteilung" sind, auf "Verteilung fertig"
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Job-IDs</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<SimpleResponseJobInfo> MarkJobsDistributionReadyAsync(string token, RequestJobIds requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            // The server decides which of the listed jobs are in the distribution state. This
            // client does no status check of its own.
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/distribution");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<SimpleResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new SimpleResponseJobInfo();
        }

        /// <summary>
        /// Setzt Jobs von Selfcare auf "Warte auf Zahlungseingang"
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Job-IDs</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<SimpleResponseJobInfo> MarkJobsUserWaitForPaymentAsync(string token, RequestJobIds requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/payment");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<SimpleResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new SimpleResponseJobInfo();
        }

        /// <summary>
        /// Ändert den Besitzer eines Jobs
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Job- und neue Kunden-IDs</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<SimpleResponseJobInfo> ChangeJobsOwnerAsync(string token, RequestJobIdsChangeOwner requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            // Owner change and status change both use PUT with the ids in the body, not in the
            // path.
            using var request = new HttpRequestMessage(HttpMethod.Put, _baseUrl + "/changecustomer");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<SimpleResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new SimpleResponseJobInfo();
        }

        /// <summary>
        /// Setzt den Status von Jobs auf einen bestimmten Wert
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestJobInfo">Job-IDs und Statuscode</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ergebnis des Vorgangs</returns>
        public async Task<SimpleResponseJobInfo> SetJobsStatusAsync(string token, RequestJobIdsForStatus requestJobInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestJobInfo, nameof(requestJobInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestJobInfo), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Put, _baseUrl + "/status");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<SimpleResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new SimpleResponseJobInfo();
        }

        #region Private Methods

        /// <summary>
        /// Validiert das Authentifizierungstoken
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        private static void ValidateToken(string token)
        {
            // Null, empty and whitespace-only tokens are all rejected before any request is built,
            // so no call ever sends an empty Bearer header.
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException("Token darf nicht leer sein.", nameof(token));
        }

        #endregion

        /// <summary>
        /// Gibt Ressourcen frei
        /// </summary>
        public void Dispose()
        {
            // Only a client created by this instance is disposed. An injected client stays usable
            // after Dispose.
            if (_disposeHttpClient)
            {
                _httpClient?.Dispose();
            }
        }
    }
}
