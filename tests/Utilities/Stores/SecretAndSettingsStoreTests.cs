/*
 * Tests the encrypted secret store and the JSON settings store against real files. Secrets must
 * round-trip without plaintext on disk, read as null after deletion and fail when the file is
 * altered. Settings must persist, raise a change notification and fall back to defaults. Each test
 * instance uses its own random folders, and Dispose removes them.
 */
using System.Security.Cryptography;
using Valdafen.Utilities.Security;
using Valdafen.Utilities.Security.Models;
using Valdafen.Utilities.Settings.Resolvers;
using Valdafen.Utilities.Settings.Stores;

namespace RenneLin.Desktop.Tests.Utilities.Stores;

public sealed class SecretAndSettingsStoreTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new class instance for each test, so every test gets fresh folder names and
    /// cannot see another test's files.
    /// </summary>
    private readonly string _directory = Path.Combine(Path.GetTempPath(), "secrets-" + Guid.NewGuid().ToString("N"));
    private readonly string _appFolder = "settings-test-" + Guid.NewGuid().ToString("N");

    public void Dispose()
    {
        if (Directory.Exists(_directory)) Directory.Delete(_directory, true);
        string appData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _appFolder);
        if (Directory.Exists(appData)) Directory.Delete(appData, true);
    }

    private DpapiSecretStore NewSecretStore() => new(new SecretStoreOptions { BaseDirectory = _directory });

    [Fact]
    public async Task Secret_round_trips_encrypted_on_disk()
    {
        await NewSecretStore().SaveAsync("user.password", "Geheim-ÄÖÜ-42".AsMemory());

        // Saving one secret must produce exactly one file, because Single throws otherwise.
        byte[] file = await File.ReadAllBytesAsync(Directory.GetFiles(_directory).Single());
        Assert.DoesNotContain("Geheim", System.Text.Encoding.UTF8.GetString(file));
        // A new store instance loads the secret, which shows it is read back from disk rather than
        // from memory.
        Assert.Equal("Geheim-ÄÖÜ-42", new string(await NewSecretStore().LoadAsync("user.password")));
    }

    [Fact]
    public async Task Deleted_secret_loads_as_null()
    {
        var store = NewSecretStore();
        await store.SaveAsync("user.password", "x".AsMemory());

        await store.DeleteAsync("user.password");

        Assert.Null(await store.LoadAsync("user.password"));
    }

    [Theory]
    [InlineData(4)]  // first entropy byte: wrong entropy
    [InlineData(-1)] // last byte of the protected data: tampered cipher
    public async Task Tampered_secret_file_is_refused(int index)
    {
        var store = NewSecretStore();
        await store.SaveAsync("user.password", "Geheim".AsMemory());
        string path = Directory.GetFiles(_directory).Single();
        byte[] file = await File.ReadAllBytesAsync(path);
        // A negative index counts from the end, so -1 flips the lowest bit of the last byte.
        file[index < 0 ? file.Length + index : index] ^= 0x01;
        await File.WriteAllBytesAsync(path, file);

        // ThrowsAnyAsync also accepts types derived from CryptographicException.
        await Assert.ThrowsAnyAsync<CryptographicException>(() => store.LoadAsync("user.password"));
    }

    [Fact]
    public async Task Json_settings_are_saved_and_loaded_again()
    {
        var store = new JsonSettingsStore<TestSettings>(new LocalAppDataSettingsPathResolver(_appFolder, "settings.json"));
        TestSettings? changed = null;
        // The event receives the new settings object, which is captured here to check the
        // notification.
        store.SettingsChanged += s => changed = s;

        await store.UpdateSettingsAsync(new TestSettings { Name = "Kunde", Interval = 30 });

        Assert.Equal("Kunde", changed?.Name);
        // A second store on the same path has to find the values in the file.
        var reloaded = new JsonSettingsStore<TestSettings>(new LocalAppDataSettingsPathResolver(_appFolder, "settings.json"));
        await reloaded.LoadAsync();
        Assert.Equal(("Kunde", 30), (reloaded.Settings.Name, reloaded.Settings.Interval));
    }

    [Fact]
    public async Task Missing_json_file_yields_and_writes_defaults()
    {
        var resolver = new LocalAppDataSettingsPathResolver(_appFolder, "settings.json");
        var store = new JsonSettingsStore<TestSettings>(resolver);

        await store.LoadAsync();

        // Without a file, the store keeps the initial values of TestSettings and also writes them
        // out.
        Assert.Equal(("Standard", 5), (store.Settings.Name, store.Settings.Interval));
        Assert.True(File.Exists(resolver.GetSettingsFilePath()));
    }

    private sealed class TestSettings
    {
        public string Name { get; set; } = "Standard";
        public int Interval { get; set; } = 5;
    }
}
