using System.Text.Json.Serialization;

namespace cyvoLor.External.Rest.Client
  {
  /// <summary>
  /// Defines the operation result object
  /// </summary>
  public class CoreResult
    {
    /// <summary>
    /// Returns or sets the result code
    /// </summary>
    [JsonConverter( typeof( JsonStringEnumConverter ) )]
    public CoreResultCodes ResultCode { get; set; }

    /// <summary>
    /// Returns or sets an additional error message
    /// </summary>
    public string ErrorMessage { get; set; }

    /// <summary>
    /// Creates a new operation result with default values
    /// </summary>
    public CoreResult()
      {
      // Ok with an empty message is the default, so a freshly created result means success.
      ResultCode = CoreResultCodes.Ok;
      ErrorMessage = string.Empty;
      }

    /// <summary>
    /// Creates a new operation result with the result code and additional error message
    /// </summary>
    /// <param name="resultCode">The result code</param>
    /// <param name="errorMessage">An optional error message</param>
    public CoreResult( CoreResultCodes resultCode, string errorMessage = "" )
      {
      // A null errorMessage is stored as given. Only the parameterless constructor guarantees an
      // empty string.
      ResultCode = resultCode;
      ErrorMessage = errorMessage;
      }
    }
  }
