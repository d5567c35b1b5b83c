using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

using Valdafen.Utilities.Attributes;

using System.Security.Cryptography;

namespace Valdafen.Utilities.Generators;

/// <summary>
///     Represents the class used to generate checksums.
/// </summary>
public class ChecksumGenerator {
    /// <summary>
    ///     Generates the SHA256 checksum.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="obj"></param>
    /// <returns></returns>
    public static string GenerateSHA256Checksum<T>(T obj) {
        // Only public properties of the static type T are hashed, so a derived instance passed as
        // its base type hashes only the base properties.
        var strippedObj = StripIgnoredProperties(obj);

        // Serialize the object into JSON using System.Text.Json
        var jsonOptions = new JsonSerializerOptions {
            WriteIndented = false,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
        };
        // Null values are omitted, so an absent property and a null one hash the same; property
        // order follows reflection order.
        var json = JsonSerializer.Serialize(strippedObj, jsonOptions);

        // Compute the hash
        var hashBytes = SHA256.HashData(Encoding.UTF8.GetBytes(json));

        // Convert the hash bytes to a hexadecimal string
        var sb = new StringBuilder();
        foreach (var b in hashBytes) {
            // Each byte becomes two lowercase hex digits, giving a 64-character string for the
            // 32-byte SHA-256 hash.
            sb.Append(b.ToString("x2"));
        }

        return sb.ToString();
    }

    private static Dictionary<string, object> StripIgnoredProperties<T>(T obj) {
        var properties = typeof(T)
            .GetProperties()
            .Where(p => !Attribute.IsDefined(p, typeof(IgnoreForChecksumAttribute)));

        var strippedObj = new Dictionary<string, object>();

        foreach (var prop in properties) {
            // Properties marked with IgnoreForChecksumAttribute are skipped, so changing them
            // never changes the checksum.
            strippedObj[prop.Name] = prop.GetValue(obj)!;
        }

        return strippedObj;
    }
}
