// TEMPORARY placeholder so 005 builds in branch hc; the real DpapiSecretStore (issue 5, helper H)
// replaces this file on merge. It keeps secrets in memory only.
using System.Collections.Concurrent;
using Valdafen.Utilities.Security.Models;

namespace Valdafen.Utilities.Security;

public class DpapiSecretStore(SecretStoreOptions options)
{
    private readonly ConcurrentDictionary<string, char[]> _secrets = new();

    public SecretStoreOptions Options { get; } = options;

    public Task SaveAsync(string key, ReadOnlyMemory<char> secret)
    {
        _secrets[key] = secret.ToArray();
        return Task.CompletedTask;
    }

    public Task<char[]?> LoadAsync(string key)
        => Task.FromResult(_secrets.TryGetValue(key, out var secret) ? (char[]?)secret.ToArray() : null);

    public Task DeleteAsync(string key)
    {
        _secrets.TryRemove(key, out _);
        return Task.CompletedTask;
    }
}
