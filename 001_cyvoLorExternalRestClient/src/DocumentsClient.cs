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
    /// Client für den cyvoLor-Server Dokumente-Endpunkt
    /// </summary>
    public class DocumentsClient : IDocProcessingService, IDisposable
    {
        private readonly string _baseUrl;
        private readonly HttpClient _httpClient;
        private readonly bool _disposeHttpClient;

        /// <summary>
        /// Erstellt eine neue Instanz des DocumentsClient mit einem benutzerdefinierten HttpClient
        /// </summary>
        /// <param name="baseUrl">Basis-URL des cyvoLor-Servers</param>
        /// <param name="httpClient">Benutzerdefinierter HttpClient</param>
        public DocumentsClient(string baseUrl, HttpClient httpClient)
        {
            _baseUrl = baseUrl ?? throw new ArgumentNullException(nameof(baseUrl));
            _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
            _disposeHttpClient = false;
        }

        /// <summary>
        /// Erstellt eine neue Instanz des DocumentsClient mit einer konfigurierbaren Timeout-Einstellung
        /// </summary>
        /// <param name="baseUrl">Basis-URL des cyvoLor-Servers</param>
        /// <param name="timeout">Timeout für HTTP-Anfragen (Standard: 60 Sekunden)</param>
        public DocumentsClient(string baseUrl, TimeSpan? timeout = null)
        {
            _baseUrl = baseUrl ?? throw new ArgumentNullException(nameof(baseUrl));
            _httpClient = new HttpClient
            {
                BaseAddress = new Uri(_baseUrl, UriKind.RelativeOrAbsolute),
                Timeout = timeout ?? TimeSpan.FromSeconds(60)
            };
            _httpClient.DefaultRequestHeaders.Accept.Clear();
            _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            _disposeHttpClient = true;
        }

        /// <summary>
        /// Sucht Dokumente anhand verschiedener Filterkriterien
        /// </summary>
        public ResponseJobInfo SearchDocDetails(string token, RequestDocInfo requestDocInfo)
        {
            return SearchDocDetailsAsync(token, requestDocInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gibt die Dokumentdetails zu einer Dokument-ID zurück
        /// </summary>
        public ResponseDocumentInfo GetDocumentDetailsById(string token, long docId)
        {
            return GetDocumentDetailsByIdAsync(token, docId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gibt die Ereignisse der Verarbeitung eines Dokuments zurück
        /// </summary>
        public DocumentEventsResponse GetDocumentEventsById(string token, long docId)
        {
            return GetDocumentEventsByIdAsync(token, docId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gibt die erzeugte PDF-Datei eines Dokuments zurück
        /// </summary>
        public FileResponseInfo GetDocumentGeneratedPDFFile(string token, long docId)
        {
            return GetDocumentGeneratedPDFFileAsync(token, docId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Gibt die erste Seite eines Dokuments mit Markierung zurück
        /// </summary>
        public FileResponseInfo GetDocumentFileWithMark(string token, long docId)
        {
            return GetDocumentFileWithMarkAsync(token, docId).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Markiert Dokumente als vom Benutzer ignoriert (bestätigt)
        /// </summary>
        public ResponseDocumentInfo MarkDocsUserIgnored(string token, RequestDocsIds requestDocInfo)
        {
            return MarkDocsUserIgnoredAsync(token, requestDocInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Markiert Dokumente als vom Benutzer gelöscht
        /// </summary>
        public ResponseDocumentInfo MarkDocsUserDeleted(string token, RequestDocsIds requestDocInfo)
        {
            return MarkDocsUserDeletedAsync(token, requestDocInfo).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Sucht Dokumente anhand verschiedener Filterkriterien
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestDocInfo">Suchkriterien</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Jobs mit den gefundenen Dokumenten</returns>
        public async Task<ResponseJobInfo> SearchDocDetailsAsync(string token, RequestDocInfo requestDocInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestDocInfo, nameof(requestDocInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestDocInfo), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/searchDocDetails");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseJobInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseJobInfo();
        }

        /// <summary>
        /// Gibt die Dokumentdetails zu einer Dokument-ID zurück
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="docId">Dokument-ID</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Dokumentdetails</returns>
        public async Task<ResponseDocumentInfo> GetDocumentDetailsByIdAsync(string token, long docId, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);

            using var request = new HttpRequestMessage(HttpMethod.Get, $"{_baseUrl}/{docId}");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseDocumentInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseDocumentInfo();
        }

        /// <summary>
        /// Gibt die Ereignisse der Verarbeitung eines Dokuments zurück
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="docId">Dokument-ID</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Ereignisse des Dokuments</returns>
        public async Task<DocumentEventsResponse> GetDocumentEventsByIdAsync(string token, long docId, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);

            using var request = new HttpRequestMessage(HttpMethod.Get, $"{_baseUrl}/{docId}/events");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<DocumentEventsResponse>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new DocumentEventsResponse();
        }

        /// <summary>
        /// Gibt die erzeugte PDF-Datei eines Dokuments zurück
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="docId">Dokument-ID</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Datei mit Base64-Inhalt</returns>
        public async Task<FileResponseInfo> GetDocumentGeneratedPDFFileAsync(string token, long docId, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);

            using var request = new HttpRequestMessage(HttpMethod.Get, $"{_baseUrl}/{docId}/generatedFile");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<FileResponseInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new FileResponseInfo();
        }

        /// <summary>
        /// Gibt die erste Seite eines Dokuments mit Markierung zurück
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="docId">Dokument-ID</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Datei mit Base64-Inhalt</returns>
        public async Task<FileResponseInfo> GetDocumentFileWithMarkAsync(string token, long docId, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);

            using var request = new HttpRequestMessage(HttpMethod.Get, $"{_baseUrl}/{docId}/markedFile");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<FileResponseInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new FileResponseInfo();
        }

        /// <summary>
        /// Markiert Dokumente als vom Benutzer ignoriert (bestätigt)
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestDocInfo">Dokument-IDs</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Dokumente der betroffenen Jobs</returns>
        public async Task<ResponseDocumentInfo> MarkDocsUserIgnoredAsync(string token, RequestDocsIds requestDocInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestDocInfo, nameof(requestDocInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestDocInfo), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/ignored");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseDocumentInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseDocumentInfo();
        }

        /// <summary>
        /// Markiert Dokumente als vom Benutzer gelöscht
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        /// <param name="requestDocInfo">Dokument-IDs</param>
        /// <param name="cancellationToken">CancellationToken</param>
        /// <returns>Verbleibende Dokumente der betroffenen Jobs</returns>
        public async Task<ResponseDocumentInfo> MarkDocsUserDeletedAsync(string token, RequestDocsIds requestDocInfo, CancellationToken cancellationToken = default)
        {
            ValidateToken(token);
            ArgumentNullException.ThrowIfNull(requestDocInfo, nameof(requestDocInfo));

            var content = new StringContent(JsonSerializer.Serialize(requestDocInfo), Encoding.UTF8, "application/json");
            using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/deleted");
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            request.Content = content;
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<ResponseDocumentInfo>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new ResponseDocumentInfo();
        }

        #region Private Methods

        /// <summary>
        /// Validiert das Authentifizierungstoken
        /// </summary>
        /// <param name="token">Authentifizierungstoken</param>
        private static void ValidateToken(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                throw new ArgumentException("Token darf nicht leer sein.", nameof(token));
        }

        #endregion

        /// <summary>
        /// Gibt Ressourcen frei
        /// </summary>
        public void Dispose()
        {
            if (_disposeHttpClient)
            {
                _httpClient?.Dispose();
            }
        }
    }
}
