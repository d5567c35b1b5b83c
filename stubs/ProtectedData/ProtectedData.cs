// Stand-in of Windows DPAPI (System.Security.Cryptography.ProtectedData) for builds off Windows,
// where the real package throws PlatformNotSupportedException. Only the members Valdafen.Utilities
// calls. It really protects: AES-GCM with a random 256-bit key kept in a per-user file under the
// user's home (~/.dpapi-standin/key, mode 0600); the optional entropy is mixed in as associated
// data, so Unprotect throws a CryptographicException on wrong entropy or a tampered blob. Both
// scopes use the per-user key. On Windows the build uses the real package instead.
namespace System.Security.Cryptography;

// The csproj compiles this file only off Windows, so the Unix file modes below always apply.
#pragma warning disable CA1416

internal enum DataProtectionScope
{
    CurrentUser = 0,
    LocalMachine = 1
}

internal static class ProtectedData
{
    private const int NonceSize = 12;
    private const int TagSize = 16;

    private static readonly Lazy<byte[]> _key = new(LoadOrCreateKey);

    public static byte[] Protect(byte[] userData, byte[]? optionalEntropy, DataProtectionScope scope)
    {
        ArgumentNullException.ThrowIfNull(userData);

        byte[] blob = new byte[NonceSize + TagSize + userData.Length];
        Span<byte> nonce = blob.AsSpan(0, NonceSize);
        RandomNumberGenerator.Fill(nonce);

        using var aes = new AesGcm(_key.Value, TagSize);
        aes.Encrypt(nonce, userData, blob.AsSpan(NonceSize + TagSize), blob.AsSpan(NonceSize, TagSize), optionalEntropy);
        return blob;
    }

    public static byte[] Unprotect(byte[] encryptedData, byte[]? optionalEntropy, DataProtectionScope scope)
    {
        ArgumentNullException.ThrowIfNull(encryptedData);
        if (encryptedData.Length < NonceSize + TagSize)
        {
            throw new CryptographicException("Die geschützten Daten sind ungültig.");
        }

        byte[] plain = new byte[encryptedData.Length - NonceSize - TagSize];

        using var aes = new AesGcm(_key.Value, TagSize);
        aes.Decrypt(encryptedData.AsSpan(0, NonceSize), encryptedData.AsSpan(NonceSize + TagSize), encryptedData.AsSpan(NonceSize, TagSize), plain, optionalEntropy);
        return plain;
    }

    private static byte[] LoadOrCreateKey()
    {
        string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".dpapi-standin");
        string path = Path.Combine(directory, "key");
        Directory.CreateDirectory(directory, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);

        if (!File.Exists(path))
        {
            byte[] key = RandomNumberGenerator.GetBytes(32);
            try
            {
                using var stream = new FileStream(path, new FileStreamOptions
                {
                    Mode = FileMode.CreateNew,
                    Access = FileAccess.Write,
                    UnixCreateMode = UnixFileMode.UserRead | UnixFileMode.UserWrite
                });
                stream.Write(key);
                return key;
            }
            catch (IOException) when (File.Exists(path))
            {
                // Another process created the key first: use that one.
            }
        }

        byte[] stored = File.ReadAllBytes(path);
        if (stored.Length != 32)
        {
            throw new CryptographicException($"Der Schlüssel in {path} ist ungültig.");
        }
        return stored;
    }
}
