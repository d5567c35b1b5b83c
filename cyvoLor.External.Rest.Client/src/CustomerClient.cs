/*
 * Wraps a customer REST resource rooted at a base URL: reading, listing, creating, updating and
 * deleting customers, reading, setting and deleting a customer's monthly limit, and activating a
 * customer. Each async method checks its arguments and sends one request carrying the caller's
 * Authorization header value. It then throws on a non-success status and deserializes the JSON
 * reply, substituting an empty model object when the body is JSON null. Each synchronous method
 * blocks on its async twin. All methods share one HttpClient, which this class disposes only if it
 * created it.
 */
using cyvoLor.External.Rest.Client.Models;

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace cyvoLor.External.Rest.Client
  {
  /// <inheritdoc />
  public class CustomerClient : ICustomerProcessingService, IDisposable
    {
    #region Felder
    /// <summary>
    /// Prefix for every request URI; each method appends its own path, such as /{debitorNumber} or
    /// /{customerNumber}/Limits, or uses it bare.
    /// </summary>
    private readonly string _baseUrl;
    private readonly HttpClient _httpClient;
    /// <summary>
    /// Set to true only by the constructor that creates the HttpClient, so Dispose never disposes
    /// an injected client that its owner may still be using.
    /// </summary>
    private readonly bool _disposeHttpClient;
    #endregion

    #region Konstruktoren

    /// <summary>
    /// Erstellt eine neue Instanz mit bereitgestelltem HttpClient.
    /// </summary>
    public CustomerClient(string baseUrl, HttpClient httpClient)
      {
      // A null base URL or client fails at construction, while an empty base URL is not rejected
      // here.
      _baseUrl = baseUrl ?? throw new ArgumentNullException(nameof(baseUrl));
      _httpClient = httpClient ?? throw new ArgumentNullException(nameof(httpClient));
      _disposeHttpClient = false;
      }

    /// <summary>
    /// Erstellt eine neue Instanz mit internem HttpClient.
    /// </summary>
    public CustomerClient(string baseUrl, TimeSpan? timeout = null)
      {
      _baseUrl = baseUrl ?? throw new ArgumentNullException(nameof(baseUrl));

      // Timeout defaults to 60 seconds when none is given; BaseAddress needs _baseUrl to be an
      // absolute URI, otherwise the HttpClient setter throws ArgumentException.
      _httpClient = new HttpClient
        {
        BaseAddress = new Uri(_baseUrl, UriKind.RelativeOrAbsolute),
        Timeout = timeout ?? TimeSpan.FromSeconds(60)
        };

      // Clearing before adding leaves application/json as the only default Accept value.
      _httpClient.DefaultRequestHeaders.Accept.Clear();
      _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
      _disposeHttpClient = true;
      }
    #endregion

    #region ICustomerProcessingService - Synchrone Methoden

    /// <inheritdoc />
    public CustomerDetails GetCustomerByDebitorNumber(string authHeader, string debitorNumber)
      {
      // Blocks until the async call completes, and GetResult rethrows the original exception
      // rather than an AggregateException; every synchronous method below behaves the same way.
      return GetCustomerByDebitorNumberAsync(authHeader, debitorNumber).GetAwaiter().GetResult();
      }

    /// <inheritdoc />
    public List<CustomerDetails> GetCustomers(string authHeader)
      {
      return GetCustomersAsync(authHeader).GetAwaiter().GetResult();
      }

    /// <inheritdoc />
    public CustomerDetails CreateCustomer(string authHeader, CustomerDetails requestCustomer)
      {
      return CreateCustomerAsync(authHeader, requestCustomer).GetAwaiter().GetResult();
      }

    /// <inheritdoc />
    public CustomerDetails DeleteCustomer(string authHeader, string debitorNumber)
      {
      return DeleteCustomerAsync(authHeader, debitorNumber).GetAwaiter().GetResult();
      }

    /// <inheritdoc />
    public CustomerDetails UpdateCustomer(string authHeader, CustomerDetails requestCustomer)
      {
      return UpdateCustomerAsync(authHeader, requestCustomer).GetAwaiter().GetResult();
      }

    /// <inheritdoc />
    public CustomerMonthLimit GetCustomerLimit(string authHeader, string customerNumber)
      {
      return GetCustomerLimitAsync(authHeader, customerNumber).GetAwaiter().GetResult();
      }

    /// <inheritdoc />
    public CustomerMonthLimit CreateUpdateCustomerLimit(string authHeader, string customerNumber, CustomerMonthLimit customerLimit)
      {
      return CreateUpdateCustomerLimitAsync(authHeader, customerNumber, customerLimit).GetAwaiter().GetResult();
      }

    /// <inheritdoc />
    public CustomerLimitShortResponse DeleteCustomerLimit(string authHeader, string customerNumber)
      {
      return DeleteCustomerLimitAsync(authHeader, customerNumber).GetAwaiter().GetResult();
      }

    /// <inheritdoc />
    public CustomerLimitShortResponse ActivateCustomer(string authHeader, string customerNumber, CustomerActivateParams customerActivateParams)
      {
      return ActivateCustomerAsync(authHeader, customerNumber, customerActivateParams).GetAwaiter().GetResult();
      }
    #endregion

    #region ICustomerProcessingService - Asynchrone Methoden

    /// <inheritdoc />
    public async Task<CustomerDetails> GetCustomerByDebitorNumberAsync(string authHeader, string debitorNumber, CancellationToken cancellationToken = default)
      {
      // authHeader is the complete header value including its scheme, for example Bearer followed
      // by the token, because it is added unchanged rather than built as in the authentication
      // client.
      if(string.IsNullOrWhiteSpace(authHeader))
        throw new ArgumentException("Authorization Header darf nicht leer sein.", nameof(authHeader));

      if(string.IsNullOrWhiteSpace(debitorNumber))
        throw new ArgumentException("Debitornummer darf nicht leer sein.", nameof(debitorNumber));

      // debitorNumber is inserted without URI escaping; for base B and debitor 1000 the request
      // goes to B/1000, and a slash inside the number would add a path segment.
      using var request = new HttpRequestMessage(HttpMethod.Get, $"{_baseUrl}/{debitorNumber}");
      // Headers.Add validates the value, so a malformed Authorization value throws FormatException
      // before anything is sent.
      request.Headers.Add("Authorization", authHeader);

      using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
      // Non-success status codes throw HttpRequestException, so the body is parsed only for 2xx
      // replies.
      response.EnsureSuccessStatusCode();

      using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
      // A JSON null body gives an empty CustomerDetails instead of null, while an empty or
      // malformed body throws JsonException.
      return await JsonSerializer.DeserializeAsync<CustomerDetails>(stream, cancellationToken: cancellationToken).ConfigureAwait(false) ?? new CustomerDetails();
      }

    /// <inheritdoc />
    public async Task<List<CustomerDetails>> GetCustomersAsync(string authHeader, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(authHeader))
        throw new ArgumentException("Authorization Header darf nicht leer sein.", nameof(authHeader));

      // The list endpoint is the base URL itself, with no trailing path.
      using var request = new HttpRequestMessage(HttpMethod.Get, _baseUrl);
      request.Headers.Add("Authorization", authHeader);

      using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();

      using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
      // A JSON null reply becomes an empty list, so callers can iterate the result without a null
      // check.
      return await JsonSerializer.DeserializeAsync<List<CustomerDetails>>(stream, cancellationToken: cancellationToken).ConfigureAwait(false) ?? new List<CustomerDetails>();
      }

    /// <inheritdoc />
    public async Task<CustomerDetails> CreateCustomerAsync(string authHeader, CustomerDetails requestCustomer, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(authHeader))
        throw new ArgumentException("Authorization Header darf nicht leer sein.", nameof(authHeader));

      if(requestCustomer == null)
        throw new ArgumentNullException(nameof(requestCustomer));

      // Default serializer options apply, so no naming policy changes the property names written
      // to the request body.
      var content = new StringContent(JsonSerializer.Serialize(requestCustomer), Encoding.UTF8, "application/json");

      // Creation posts to the base URL itself, whereas update addresses a path below it.
      using var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl);
      request.Headers.Add("Authorization", authHeader);
      // The request owns the content, so disposing the request through using also disposes the
      // content.
      request.Content = content;

      using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();

      using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
      return await JsonSerializer.DeserializeAsync<CustomerDetails>(stream, cancellationToken: cancellationToken).ConfigureAwait(false) ?? new CustomerDetails();
      }

    /// <inheritdoc />
    public async Task<CustomerDetails> DeleteCustomerAsync(string authHeader, string debitorNumber, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(authHeader))
        throw new ArgumentException("Authorization Header darf nicht leer sein.", nameof(authHeader));

      if(string.IsNullOrWhiteSpace(debitorNumber))
        throw new ArgumentException("Debitornummer darf nicht leer sein.", nameof(debitorNumber));

      // Delete uses the same path as the single-customer read, and its reply is still
      // deserialized, so a 2xx reply with an empty body throws JsonException.
      using var request = new HttpRequestMessage(HttpMethod.Delete, $"{_baseUrl}/{debitorNumber}");
      request.Headers.Add("Authorization", authHeader);

      using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();

      using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
      return await JsonSerializer.DeserializeAsync<CustomerDetails>(stream, cancellationToken: cancellationToken).ConfigureAwait(false) ?? new CustomerDetails();
      }

    /// <inheritdoc />
    public async Task<CustomerDetails> UpdateCustomerAsync(string authHeader, CustomerDetails requestCustomer, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(authHeader))
        throw new ArgumentException("Authorization Header darf nicht leer sein.", nameof(authHeader));

      if(requestCustomer == null)
        throw new ArgumentNullException(nameof(requestCustomer));

      var content = new StringContent(JsonSerializer.Serialize(requestCustomer), Encoding.UTF8, "application/json");

      // The target comes from requestCustomer.CustomerNumber, which is not checked; a null or
      // empty number makes the URI the base URL followed by a bare slash.
      using var request = new HttpRequestMessage(HttpMethod.Put, $"{_baseUrl}/{requestCustomer.CustomerNumber}");
      request.Headers.Add("Authorization", authHeader);
      request.Content = content;

      using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();

      using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
      return await JsonSerializer.DeserializeAsync<CustomerDetails>(stream, cancellationToken: cancellationToken).ConfigureAwait(false) ?? new CustomerDetails();
      }

    /// <inheritdoc />
    public async Task<CustomerMonthLimit> GetCustomerLimitAsync(string authHeader, string customerNumber, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(authHeader))
        throw new ArgumentException("Authorization Header darf nicht leer sein.", nameof(authHeader));

      if(string.IsNullOrWhiteSpace(customerNumber))
        throw new ArgumentException("Kundennummer darf nicht leer sein.", nameof(customerNumber));

      // Limits sit below the customer path, so base B and customer 1000 give B/1000/Limits.
      using var request = new HttpRequestMessage(HttpMethod.Get, $"{_baseUrl}/{customerNumber}/Limits");
      request.Headers.Add("Authorization", authHeader);

      using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();

      using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
      // JSON null yields a new CustomerMonthLimit carrying the model's default values.
      return await JsonSerializer.DeserializeAsync<CustomerMonthLimit>(stream, cancellationToken: cancellationToken).ConfigureAwait(false) ?? new CustomerMonthLimit();
      }

    /// <inheritdoc />
    public async Task<CustomerMonthLimit> CreateUpdateCustomerLimitAsync(string authHeader, string customerNumber, CustomerMonthLimit customerLimit, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(authHeader))
        throw new ArgumentException("Authorization Header darf nicht leer sein.", nameof(authHeader));

      if(string.IsNullOrWhiteSpace(customerNumber))
        throw new ArgumentException("Kundennummer darf nicht leer sein.", nameof(customerNumber));

      if(customerLimit == null)
        throw new ArgumentNullException(nameof(customerLimit));

      // Creating and updating a limit share this single POST to the Limits path, and the client
      // makes no distinction between them.
      var content = new StringContent(JsonSerializer.Serialize(customerLimit), Encoding.UTF8, "application/json");

      using var request = new HttpRequestMessage(HttpMethod.Post, $"{_baseUrl}/{customerNumber}/Limits");
      request.Headers.Add("Authorization", authHeader);
      request.Content = content;

      using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();

      using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
      return await JsonSerializer.DeserializeAsync<CustomerMonthLimit>(stream, cancellationToken: cancellationToken).ConfigureAwait(false) ?? new CustomerMonthLimit();
      }

    /// <inheritdoc />
    public async Task<CustomerLimitShortResponse> DeleteCustomerLimitAsync(string authHeader, string customerNumber, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(authHeader))
        throw new ArgumentException("Authorization Header darf nicht leer sein.", nameof(authHeader));

      if(string.IsNullOrWhiteSpace(customerNumber))
        throw new ArgumentException("Kundennummer darf nicht leer sein.", nameof(customerNumber));

      // Deleting a limit returns the short response type rather than the CustomerMonthLimit read
      // and written by the two methods above.
      using var request = new HttpRequestMessage(HttpMethod.Delete, $"{_baseUrl}/{customerNumber}/Limits");
      request.Headers.Add("Authorization", authHeader);

      using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();

      using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
      // JSON null yields an empty CustomerLimitShortResponse instead of null.
      return await JsonSerializer.DeserializeAsync<CustomerLimitShortResponse>(stream, cancellationToken: cancellationToken).ConfigureAwait(false) ?? new CustomerLimitShortResponse();
      }

    /// <inheritdoc />
    public async Task<CustomerLimitShortResponse> ActivateCustomerAsync(string authHeader, string customerNumber, CustomerActivateParams customerActivateParams, CancellationToken cancellationToken = default)
      {
      if(string.IsNullOrWhiteSpace(authHeader))
        throw new ArgumentException("Authorization Header darf nicht leer sein.", nameof(authHeader));

      if(string.IsNullOrWhiteSpace(customerNumber))
        throw new ArgumentException("Kundennummer darf nicht leer sein.", nameof(customerNumber));

      if(customerActivateParams == null)
        throw new ArgumentNullException(nameof(customerActivateParams));

      // The activation parameters travel in the JSON body, and the customer number travels only in
      // the path.
      var content = new StringContent(JsonSerializer.Serialize(customerActivateParams), Encoding.UTF8, "application/json");

      // Activation posts to B/{customerNumber}/activate in lowercase, while the limit methods use
      // Limits with a capital L.
      using var request = new HttpRequestMessage(HttpMethod.Post, $"{_baseUrl}/{customerNumber}/activate");
      request.Headers.Add("Authorization", authHeader);
      request.Content = content;

      using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
      response.EnsureSuccessStatusCode();

      using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
      return await JsonSerializer.DeserializeAsync<CustomerLimitShortResponse>(stream, cancellationToken: cancellationToken).ConfigureAwait(false) ?? new CustomerLimitShortResponse();
      }
    #endregion

    #region IDisposable

    /// <inheritdoc />
    public void Dispose()
      {
      // Only an internally created HttpClient is disposed here; an injected one stays usable for
      // its owner.
      if(_disposeHttpClient)
        _httpClient?.Dispose();
      }
    #endregion
    }
  }
