using System.Data.Common;
using System.Text;

namespace Valdafen.Utilities.Extensions;

/// <summary>
///     Represents the class containing <see cref="Exception" /> extension methods.
/// </summary>
public static class ExceptionExtensions {
    /// <summary>
    /// Messages are matched by substring, ignoring case; the list covers German SQL Server deadlock
    /// and timeout texts, the PostgreSQL code prefix "40P01:", and an English timeout text.
    /// Localised server messages in other languages will not match.
    /// </summary>
    private static readonly string[] _transientExceptionKeywords = [
        "befand sich auf lock Ressourcen wegen eines anderen Prozesses in einer Deadlocksituation und wurde als Deadlockopfer ausgewählt. Führen Sie die Transaktion erneut aus.",
        "Timeout ist abgelaufen. Das Zeitlimit wurde vor dem Beenden des Vorgangs überschritten oder der Server reagiert nicht",
        "40P01:",
        "A timeout has occured."
    ];

    /// <summary>
    ///     Extension method that returns the exception details as text.
    /// </summary>
    /// <param name="exception"></param>
    /// <returns></returns>
    public static string GetFullExceptionDetails(this Exception exception) {
        // A null receiver yields an empty string rather than throwing.
        if (exception == null) return string.Empty;

        var details = new StringBuilder();
        var level = 0;

        while (exception != null) {
            // Level 0 is the outer exception; each inner exception adds one level, so a chain of
            // three prints levels 0, 1 and 2.
            details.AppendFormat("---- Exception Level {0} ----{1}", level, System.Environment.NewLine);
            details.AppendFormat("Type        : {0}{1}", exception.GetType().FullName, System.Environment.NewLine);
            details.AppendFormat("Message     : {0}{1}", exception.Message, System.Environment.NewLine);
            details.AppendFormat("Source      : {0}{1}", exception.Source, System.Environment.NewLine);
            details.AppendFormat("TargetSite  : {0}{1}", exception.TargetSite, System.Environment.NewLine);
            details.AppendFormat("StackTrace  : {0}{1}", exception.StackTrace, System.Environment.NewLine);

            // Include Exception.Data dictionary if it has entries
            if (exception.Data != null && exception.Data.Count > 0) {
                // Data entries are written only when present, and values go through their ToString
                // form.
                details.AppendLine("Data:");
                foreach (var key in exception.Data.Keys)
                    details.AppendLine($"  {key}: {exception.Data[key]}");
            }

            // Move to the inner exception
            exception = exception.InnerException;
            level++;
        }

        return details.ToString();
    }

    /// <summary>
    ///     Retrieves the first non-empty error message from an exception object.
    /// </summary>
    /// <param name="exception">The exception object to extract the error message from.</param>
    /// <param name="searchBackward">
    ///     A flag indicating whether to search backward through inner exceptions to find the error
    ///     message.
    /// </param>
    /// <returns>The first non-empty error message found in the exception object. If no non-empty error message is found,</returns>
    public static string RetrieveFirstSetMessage(this Exception exception, bool searchBackward = false) {
        // If the exception is null, return an empty string.
        if (exception == null) return string.Empty;

        // If the flag is set to true, search backward from the inner exception to find the first non-empty error message.
        if (searchBackward) {
            // If the current exception has an inner exception, return the first non-empty error message from the inner exception.
            if (exception.InnerException != null) {
                // Backward search prefers the innermost non-empty message; the outer message is
                // returned only if every inner one is empty.
                var innerMessage = RetrieveFirstSetMessage(exception.InnerException, true);
                if (!string.IsNullOrEmpty(innerMessage)) return innerMessage;
            }

            // Return the current exception's message.
            return exception.Message;
        }

        // If the flag is set to false, search forward from the current exception to find the first non-empty error message.
        // If the current exception's message is not empty, return it.
        if (!string.IsNullOrEmpty(exception.Message)) return exception.Message;

        // Return the first non-empty error message from the inner exception.
        return exception.InnerException != null ? RetrieveFirstSetMessage(exception.InnerException) : string.Empty;
    }

    /// <summary>
    ///     Determines whether the given exception is considered transient, which indicates that the operation may succeed if
    ///     retried.
    ///     This method checks for known transient error codes and keywords within the exception's inner exceptions and the
    ///     exception message itself.
    /// </summary>
    /// <param name="exception">The exception to check for transient status.</param>
    /// <returns>
    ///     <c>true</c> if the exception is considered transient; otherwise, <c>false</c>.
    /// </returns>
    public static bool IsExceptionTransient(this Exception exception) {
        // Inner exceptions are checked first, so a transient cause wrapped in a non-database
        // exception still counts as transient.
        if (exception == null) return false;

        // Recursively check inner exceptions.
        if (exception.InnerException != null && exception.InnerException.IsExceptionTransient())
            return true;

        // Check for transient database exceptions based on known SQL error codes or keywords.
        if (exception is DbException dbException) {
            // Only DbException messages are matched; any other exception type at this level is
            // never transient on its own.
            var msg = dbException.Message ?? string.Empty;
            return _transientExceptionKeywords.Any(
              keyword => msg.Contains(keyword, StringComparison.OrdinalIgnoreCase));
        }

        return false;
    }
}
