/*
 * Holds init-only options for storing secrets; BaseDirectory alone has no default and stays null
 * unless set.
 */
namespace Valdafen.Utilities.Security.Models;

using Valdafen.Utilities.Security.Enums;

public class SecretStoreOptions {
    public string BaseDirectory { get; init; }
    public string AppName { get; init; }        = "Contoso Ltd";
    public SecretScope Scope { get; init; }     = SecretScope.CurrentUser;
    public string Purpose { get; init; }        = "secrets/passwords";
    public int EntropyBytes { get; init; }      = 32;
}
