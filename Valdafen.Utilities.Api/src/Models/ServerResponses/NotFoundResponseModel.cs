using System.Collections.Generic;

namespace Valdafen.Utilities.Api.Models.ServerResponses;

/// <summary>Represents a response model for a not found response.</summary>
public class NotFoundResponseModel
{
    /// <summary>The message to inform the actor of what happened.</summary>
    public required string Message { get; set; }

    /// <summary>The details to help the actor in why and how to resolve the invalid request.</summary>
    public Dictionary<string, string>? Details { get; set; }
}
