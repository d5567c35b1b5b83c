/*
 * Obtains and checks bearer tokens over HTTP from a token service rooted at a base URL. To
 * generate a token, the client sends either Basic credentials or a caller-supplied admin bearer
 * token, then reads the token string from a JSON reply. To validate, it posts the token and
 * reports the outcome as a boolean. The synchronous methods block on the asynchronous ones, and
 * all calls share one HttpClient whose disposal depends on which constructor built the instance.
 */
using cyvoLor.External.Rest.Client.Models;

using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace cyvoLor.External.Rest.Client
  {
  /// <inheritdoc />
  public class AuthenticationClient : IAuthentication, IDisposable
    {
    #region Felder
    private readonly string _baseUrl;
    private readonly HttpClient _httpClient;
    /// <summary>
    /// True only when the second constructor created the HttpClient, so Dispose leaves a
    /// caller-supplied client for its owner.
    /// </summary>
    private readonly bool _disposeHttpClient;
    #endregion

    #region Konstruktoren

    /// <summary>
    /// Erstellt eine neue Instanz mit bereitgestelltem HttpClient.
    /// </summary>
    public AuthenticationClient(string baseUrl, HttpClient httpClient)
      {
      // A null base URL or client fails at construction, and the injected client's BaseAddress and
      // default headers stay as its owner configured them.
      _baseUrl = baseUrl ?? throw new ArgumentNullException(nameof(baseUrl));
      _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
      _disposeHttpClient = false;
      }

    /// <summary>
    /// Erstellt eine neue Instanz mit internem HttpClient.
    /// </summary>
    public AuthenticationClient(string baseUrl, TimeSpan? timeout = null)
      {
      _baseUrl = baseUrl ?? throw new ArgumentNullException(nameof(baseUrl));

      // Without a timeout argument, requests are cancelled after 60 seconds.
      _httpClient = new HttpClient
        {
        BaseAddress = new Uri(_baseUrl, UriKind.RelativeOrAbsolute),
        Timeout = timeout ?? TimeSpan.FromSeconds(60)
        };

      // Clearing first leaves application/json as the only default Accept value.
      _httpClient.DefaultRequestHeaders.Accept.Clear();
      _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
      _disposeHttpClient = true;
      }
    #endregion

    #region IAuthentication - Synchrone Methoden

    /// <inheritdoc />
    public string GenerateBearerToken(string userName, char[] password)
      {
      // Blocks the calling thread until the async call finishes, and GetResult rethrows its
      // exception directly rather than wrapping it in an AggregateException; the same holds for
      // the other two synchronous methods.
      return GenerateBearerTokenAsync(userName, password).GetAwaiter().GetResult();
      }

    /// <inheritdoc />
    public string GenerateExternalBearerToken(string debitorNumber, string adminToken)
      {
      return GenerateExternalBearerTokenAsync(debitorNumber, adminToken).GetAwaiter().GetResult();
      }

    /// <inheritdoc />
    public bool ValidateToken(string token)
      {
      return ValidateTokenAsync(token).GetAwaiter().GetResult();
      }
    #endregion

    #region IAuthentication - Asynchrone Methoden

    /// <inheritdoc />
    public async Task<string> GenerateBearerTokenAsync(string userName, char[] password, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(userName))
        throw new ArgumentException("Benutzername darf nicht leer sein.", nameof(userName));

      if(password == null || password.Length == 0)
        throw new ArgumentException("Passwort darf nicht leer sein.", nameof(password));

      // Declared outside the try so the finally block can wipe whichever buffers were created,
      // even when the request or the parsing throws.
      byte[]? passwordBytes = null;
      byte[]? credentialBytes = null;

      try
        {
        var userNameBytes = Encoding.UTF8.GetBytes(userName);
        // Encoding the char array directly avoids building an immutable password string that could
        // not be cleared afterwards.
        passwordBytes = Encoding.UTF8.GetBytes(password);

        // Format: username:password als Byte-Array
        credentialBytes = new byte[userNameBytes.Length + 1 + passwordBytes.Length];
        // Assembles user:password as bytes without an intermediate string; for user ab and
        // password xy the five bytes 61 62 3A 78 79 encode to the Basic value YWI6eHk=.
        Buffer.BlockCopy(userNameBytes, 0, credentialBytes, 0, userNameBytes.Length);
        credentialBytes[userNameBytes.Length] = (byte)':';
        Buffer.BlockCopy(passwordBytes, 0, credentialBytes, userNameBytes.Length + 1, passwordBytes.Length);

        // The request URI is built in full from _baseUrl, so with an absolute base the HttpClient
        // BaseAddress does not change where the request goes.
        using var request = new HttpRequestMessage(HttpMethod.Get, $"{_baseUrl}/generateBearerToken");
        request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(credentialBytes));

        using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
        // Any non-success status throws HttpRequestException before the body is read.
        response.EnsureSuccessStatusCode();

        using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
        var result = await JsonSerializer.DeserializeAsync<TokenGenerationResult>(stream, cancellationToken: cancellationToken).ConfigureAwait(false);

        // A JSON null body or a null token property yields an empty string instead of null.
        return result?.GenerateBearerTokenResult ?? string.Empty;
        }
      finally
        {
        // Sensible Daten sicher löschen
        if(passwordBytes != null)
          Array.Clear(passwordBytes, 0, passwordBytes.Length);

        if(credentialBytes != null)
          Array.Clear(credentialBytes, 0, credentialBytes.Length);
        }
      }

    /// <inheritdoc />
    public async Task<string> GenerateExternalBearerTokenAsync(string debitorNumber, string adminToken, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(debitorNumber))
        throw new ArgumentException("Debitornummer darf nicht leer sein.", nameof(debitorNumber));

      if(string.IsNullOrWhiteSpace(adminToken))
        throw new ArgumentException("Admin Token darf nicht leer sein.", nameof(adminToken));

      using var request = new HttpRequestMessage(HttpMethod.Get, $"{_baseUrl}/generateToken/{debitorNumber}");
      // The caller's admin token itself authorizes this request, and the debitor number goes into
      // the path without URI escaping.
      request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", adminToken);

      using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();

      using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
      var result = await JsonSerializer.DeserializeAsync<TokenGenerationResult>(stream, cancellationToken: cancellationToken).ConfigureAwait(false);

      return result?.GenerateBearerTokenResult ?? string.Empty;
      }

    /// <inheritdoc />
    public async Task<bool> ValidateTokenAsync(string token, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(token))
        throw new ArgumentException("Token darf nicht leer sein.", nameof(token));

      // Only the argument check above can throw; any failure after it, including network errors,
      // timeouts and cancellation, is reported as false.
      try
        {
        var content = new StringContent(JsonSerializer.Serialize(new TokenValidationParameter { Token = token }), Encoding.UTF8, "application/json");

        using var response = await _httpClient.PostAsync($"{_baseUrl}/validateToken", content, cancellationToken).ConfigureAwait(false);

        // Only 200 counts as valid, so other success codes such as 204 also return false.
        return response.StatusCode == HttpStatusCode.OK;
        }
      catch
        {
        return false;
        }
      }
    #endregion

    #region IDisposable

    /// <inheritdoc />
    public void Dispose()
      {
      if(_disposeHttpClient)
        _httpClient?.Dispose();
      }
    #endregion
    }
  }
