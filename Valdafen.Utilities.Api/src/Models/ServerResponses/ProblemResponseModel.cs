using System.Collections.Generic;

namespace Valdafen.Utilities.Api.Models.ServerResponses;

/// <summary>Represents a model for a problem response.</summary>
public class ProblemResponseModel
{
    /// <summary>The message to inform the actor of what happened.</summary>
    public required string Message { get; set; }

    /// <summary>The details to help the actor in why and how to resolve the problem.</summary>
    public Dictionary<string, string>? Details { get; set; }
}
