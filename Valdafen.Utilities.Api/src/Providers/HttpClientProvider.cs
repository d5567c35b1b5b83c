using System;
using System.Collections.Concurrent;
using System.Net.Http;

namespace Valdafen.Utilities.Api.Providers;

/// <summary>Implements the <see cref="IHttpClientFactory"/> interface.</summary>
public class HttpClientProvider : IHttpClientFactory
{
    /// <summary>The URL of the client provider</summary>
    private readonly string _url;

    /// <summary>The client providers handlers</summary>
    private readonly ConcurrentDictionary<string, HttpMessageHandler> _handlers = new();

    /// <summary>The client providers clients</summary>
    private readonly ConcurrentDictionary<string, HttpClient> _clients = new();

    /// <summary>Initialize a new instance of the <see cref="HttpClientProvider"/> class.</summary>
    /// <param name="url">The URL of the client provider.</param>
    public HttpClientProvider(string url) =>
        _url = url;

    /// <summary>Create a new <see cref="HttpClient"/> instance associated with this factory.</summary>
    /// <param name="name">The client name of the client to create.</param>
    public HttpClient CreateClient(string name)
    {
        // Clients are cached per name, so repeated calls return the same instance until
        // RegisterHandler replaces its chain.
        if (!_clients.TryGetValue(name, out var client))
        {
            var handler = _handlers.TryGetValue(name, out var value) ? value : new HttpClientHandler();
            // Passing false keeps the handler alive when a client is disposed, since the chain is
            // shared and may be reused by a later client for the same name.
            _clients[name] = client = new HttpClient(handler, false) { BaseAddress = new Uri(_url) };
        }

        return client;
    }

    /// <summary>Add an <see cref="DelegatingHandler"/> to the <see cref="HttpClient"/></summary>
    /// <param name="name">The client name where to add the <see cref="DelegatingHandler"/>.</param>
    /// <param name="handlers">The <see cref="DelegatingHandler"/> to add to the client.</param>
    public void RegisterHandler(string name, params DelegatingHandler[] handlers)
    {
        HttpMessageHandler handler = new HttpClientHandler();
        // Walks backwards so the first handler given is outermost: for handlers [A, B], B wraps
        // the HttpClientHandler and A wraps B, so a request passes A, then B.
        for (var i = handlers.Length - 1; i >= 0; i--)
        {
            handlers[i].InnerHandler = handler;
            handler = handlers[i];
        }

        _handlers[name] = handler;
        // Dropping the cached client makes the next CreateClient build one on the new chain.
        _clients.TryRemove(name, out _);
    }
}
