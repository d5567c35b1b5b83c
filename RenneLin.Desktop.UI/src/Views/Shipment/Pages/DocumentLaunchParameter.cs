/*
 * Holds a file path and a document name together as one immutable record that compares by value.
 */
namespace RenneLin.Desktop.UI.Views.Shipment.Pages;

internal sealed record DocumentLaunchParameter(string FilePath, string DocumentName);
