using System.Buffers.Binary;
using System.Security.Cryptography;
using System.Text;
using Valdafen.Utilities.Security.Enums;
using Valdafen.Utilities.Security.Models;

namespace Valdafen.Utilities.Security;

/// <summary>
/// Stores secrets encrypted with Windows DPAPI, one file per key. Each file holds the length of
/// its random entropy, the entropy and the protected data.
/// </summary>
public class DpapiSecretStore
{
    private readonly string _directory;
    private readonly DataProtectionScope _scope;
    private readonly int _entropyBytes;

    /// <summary>
    /// Creates the store. Without a BaseDirectory the files go to
    /// LocalApplicationData/AppName/Purpose.
    /// </summary>
    public DpapiSecretStore(SecretStoreOptions options)
    {
        ArgumentNullException.ThrowIfNull(options);

        _directory = options.BaseDirectory ?? Path.Combine(
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create),
            options.AppName,
            options.Purpose);
        _scope = options.Scope == SecretScope.LocalMachine ? DataProtectionScope.LocalMachine : DataProtectionScope.CurrentUser;
        _entropyBytes = options.EntropyBytes;
    }

    /// <summary>
    /// Encrypts the secret (UTF-8) and writes it under the key, replacing an earlier one.
    /// </summary>
    public async Task SaveAsync(string key, ReadOnlyMemory<char> secret)
    {
        string path = GetPath(key);
        byte[] plain = new byte[Encoding.UTF8.GetByteCount(secret.Span)];
        try
        {
            Encoding.UTF8.GetBytes(secret.Span, plain);
            byte[] entropy = RandomNumberGenerator.GetBytes(_entropyBytes);
            byte[] cipher = ProtectedData.Protect(plain, entropy, _scope);

            byte[] content = new byte[sizeof(int) + entropy.Length + cipher.Length];
            BinaryPrimitives.WriteInt32LittleEndian(content, entropy.Length);
            entropy.CopyTo(content, sizeof(int));
            cipher.CopyTo(content, sizeof(int) + entropy.Length);

            Directory.CreateDirectory(_directory);
            await File.WriteAllBytesAsync(path, content);
        }
        finally
        {
            CryptographicOperations.ZeroMemory(plain);
        }
    }

    /// <summary>
    /// Reads and decrypts the secret of the key; null when none is stored. A damaged file throws
    /// a <see cref="CryptographicException"/>.
    /// </summary>
    public async Task<char[]?> LoadAsync(string key)
    {
        string path = GetPath(key);
        if (!File.Exists(path))
        {
            return null;
        }

        byte[] content = await File.ReadAllBytesAsync(path);
        int entropyLength = content.Length >= sizeof(int) ? BinaryPrimitives.ReadInt32LittleEndian(content) : -1;
        if (entropyLength < 0 || entropyLength > content.Length - sizeof(int))
        {
            throw new CryptographicException("Die gespeicherte Geheimnisdatei ist beschädigt.");
        }

        byte[] entropy = content[sizeof(int)..(sizeof(int) + entropyLength)];
        byte[] plain = ProtectedData.Unprotect(content[(sizeof(int) + entropyLength)..], entropy, _scope);
        try
        {
            return Encoding.UTF8.GetChars(plain);
        }
        finally
        {
            CryptographicOperations.ZeroMemory(plain);
        }
    }

    /// <summary>
    /// Removes the secret of the key; nothing happens when none is stored.
    /// </summary>
    public Task DeleteAsync(string key)
    {
        File.Delete(GetPath(key));
        return Task.CompletedTask;
    }

    private string GetPath(string key)
    {
        ArgumentException.ThrowIfNullOrWhiteSpace(key);
        return Path.Combine(_directory, key + ".secret");
    }
}
