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
            return await SendAsync<ResponseJobInfo>(token, HttpMethod.Post, "/searchDocDetails", requestDocInfo, cancellationToken).ConfigureAwait(false);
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
            return await SendAsync<ResponseDocumentInfo>(token, HttpMethod.Get, $"/{docId}", null, cancellationToken).ConfigureAwait(false);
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
            return await SendAsync<DocumentEventsResponse>(token, HttpMethod.Get, $"/{docId}/events", null, cancellationToken).ConfigureAwait(false);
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
            return await SendAsync<FileResponseInfo>(token, HttpMethod.Get, $"/{docId}/generatedFile", null, cancellationToken).ConfigureAwait(false);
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
            return await SendAsync<FileResponseInfo>(token, HttpMethod.Get, $"/{docId}/markedFile", null, cancellationToken).ConfigureAwait(false);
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
            return await SendAsync<ResponseDocumentInfo>(token, HttpMethod.Post, "/ignored", requestDocInfo, cancellationToken).ConfigureAwait(false);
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
            return await SendAsync<ResponseDocumentInfo>(token, HttpMethod.Post, "/deleted", requestDocInfo, cancellationToken).ConfigureAwait(false);
        }

        #region Private Methods

        /// <summary>
        /// Sendet eine Anfrage mit Bearer-Token (und JSON-Inhalt, falls angegeben) an die Basis-URL und
        /// liest das Ergebnis aus dem CoreResult; ohne Ergebnis eine leere Instanz
        /// </summary>
        private async Task<T> SendAsync<T>(string token, HttpMethod method, string path, object body, CancellationToken cancellationToken) where T : class, new()
        {
            using var request = new HttpRequestMessage(method, _baseUrl + path);
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            if (body != null)
                request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
            using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var resultObj = await JsonSerializer.DeserializeAsync<CoreResult<T>>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false), cancellationToken: cancellationToken).ConfigureAwait(false);
            return resultObj?.Result ?? new T();
        }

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
