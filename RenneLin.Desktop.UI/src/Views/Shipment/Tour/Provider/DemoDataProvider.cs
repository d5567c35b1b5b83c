/*
 * Builds fixed sample data for the guided tour: two selected file paths, one job and five
 * documents. Each method builds new objects on every call, so callers can change the results
 * without affecting later calls.
 */
using cyvoLor.External.Rest.Client.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models;

namespace RenneLin.Desktop.UI.Views.Shipment.Tour.Provider;

/// <summary>
/// Bietet statische Demo-Daten für die geführte Tour an,
/// um einen realistischen aber statischen Rundgang zu ermöglichen.
/// </summary>
public static class DemoDataProvider
{
    /// <summary>
    /// The file names match the first two entries of CreateDemoDocuments, except for the umlaut
    /// spelling in the second.
    /// </summary>
    public static List<string> CreateDemoSelectedFilePaths() => [
        @"C:\Beispiele\Rechnung_2026_001.pdf",
        @"C:\Beispiele\Vertragskuendigung_Schmidt.pdf"
    ];

    /// <summary>
    /// The job is left UNPROCESSED, and its Documents and JobFiles lists are empty; the sample
    /// documents come separately from CreateDemoDocuments.
    /// </summary>
    public static ResponseJobInfo CreateDemoJob() => new()
    {
        Jobs = [
            new JobDetailsInfo
            {
                Id = 900001,
                JobStatus = "UNPROCESSED",
                Documents = new List<DocumentDetailsInfo>(),
                JobFiles = new List<JobFileInfo>()
            }
        ]
    };

    /// <summary>
    /// Only the third document has a state other than OK, which gives the tour one row in
    /// WARNING_USER_INTERACTION_REQUIRED; RowNumber runs from 1 to 5 in list order.
    /// </summary>
    public static List<DocumentModel> CreateDemoDocuments() => [
        new() { Id = 100001, Name = "Rechnung_2026_001.pdf", ReceiverAddress = "Müller, Sabine | Berliner Str. 12 | 10115 Berlin", State = "OK", Pages = 2, CanView = true, RowNumber = 1 },
        new() { Id = 100002, Name = "Vertragskündigung_Schmidt.pdf", ReceiverAddress = "Schmidt, Thomas | Hauptstr. 45 | 80331 München", State = "OK", Pages = 1, CanView = true, RowNumber = 2 },
        new() { Id = 100003, Name = "Mahnung_2026_Q1.pdf", ReceiverAddress = "Weber, Anna | Schillerplatz 8 | 01069 Dresden", State = "WARNING_USER_INTERACTION_REQUIRED", Pages = 3, CanView = true, RowNumber = 3 },
        new() { Id = 100004, Name = "Infoschreiben_Tarif.pdf", ReceiverAddress = "Fischer, Karl | Am Markt 3 | 20095 Hamburg", State = "OK", Pages = 4, CanView = true, RowNumber = 4 },
        new() { Id = 100005, Name = "Willkommensbrief_Neukunde.pdf", ReceiverAddress = "Becker, Lisa | Rheinweg 22 | 50667 Köln", State = "OK", Pages = 2, CanView = true, RowNumber = 5 }
    ];
}
