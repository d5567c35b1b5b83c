/*
 * Drives the desktop program's login, shipment, overview and settings view models end to end. They
 * are resolved from one service provider built per test by AddShipmentModule, with the three
 * client base URLs pointed at paths of the shared server fixture and IDialogService replaced by a
 * double whose Errors and Infos lists the tests assert on. Most tests call Open, Upload and Commit
 * in that order to bring one job to USER_WAIT_FOR_SHOPPING before they exercise a single action on
 * it. Settings go under a per-process data folder that the constructor points XDG_DATA_HOME at;
 * Dispose deletes it along with the folder of generated PDFs.
 */
using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;
using MediatR;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using RenneLin.Desktop.I18n.Messages.Notifications;
using RenneLin.Desktop.Tests.RestClient;
using RenneLin.Desktop.Tests.ShipmentModule;
using RenneLin.Desktop.Views.Authentication.Modules.Authentication.ViewModels;
using RenneLin.Desktop.Views.Shipment.Modules;
using RenneLin.Desktop.Views.Shipment.Modules.Overview.Models;
using RenneLin.Desktop.Views.Shipment.Modules.Overview.ViewModels;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Enums;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Settings.ViewModels;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Queries;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.ViewModels;
using UglyToad.PdfPig;
using Valdafen.Notifications.WinUI.Dialog.Abstractions.Contracts;
using Valdafen.Utilities.Enums;
using ShipmentState = RenneLin.Desktop.Views.Shipment.Modules.Shipment.Models.ViewStateModel;

namespace RenneLin.Desktop.Tests.DesktopJobs;

/// <summary>
/// Runs alone: the view models share WeakReferenceMessenger.Default, and the settings live in the
/// process-wide local application data.
/// </summary>
[CollectionDefinition(nameof(DesktopJobsCollection), DisableParallelization = true)]
public sealed class DesktopJobsCollection : ICollectionFixture<CyvoLorServerFixture>;

/// <summary>
/// The desktop program's jobs, driven like its pages do, through the composition root against
/// stubs/CyvoLorServer; only the dialog service is a double.
/// </summary>
[Collection(nameof(DesktopJobsCollection))]
public sealed class DesktopJobsTests : IDisposable
{
    /// <summary>
    /// The four text lines of one address page. Documents whose pages hold them reach PROCESSED in
    /// the tests below, while pages with only one other line leave each document requiring action.
    /// </summary>
    private static readonly string[] Addressed = ["Muster Logistik GmbH", "Max Muster", "Hauptstraße 5", "10115 Berlin"];
    // LocalApplicationData is $XDG_DATA_HOME on Linux: settings and password go to a fresh folder per test.
    private static readonly string DataHome = Path.Combine(Path.GetTempPath(), $"desktop-jobs-{Environment.ProcessId}");
    /// <summary>
    /// The settings file the program writes under the redirected data folder; two tests read it or
    /// overwrite it directly.
    /// </summary>
    private static readonly string SettingsFile = Path.Combine(DataHome, "RenneLin.Desktop", "settings.json");
    /// <summary>
    /// Taken from the fixture's first configured customer, so every test logs in as the same
    /// customer.
    /// </summary>
    private readonly string _customer, _password;
    /// <summary>
    /// Registered as a singleton instance, so every view model reports into the same Errors and
    /// Infos lists.
    /// </summary>
    private readonly DialogDouble _dialogs = new();
    /// <summary>
    /// Built anew per test, so singletons such as the view models start fresh in each test.
    /// </summary>
    private readonly ServiceProvider _services;
    /// <summary>
    /// Every PDF written by Pdf goes here; Dispose deletes it recursively.
    /// </summary>
    private readonly string _files = Directory.CreateTempSubdirectory("desktop-jobs-files-").FullName;

    public DesktopJobsTests(CyvoLorServerFixture server)
    {
        // Set before the provider exists, so any settings read or written in this test resolve
        // under DataHome.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataHome);
        (_customer, _password) = (server.App.Configuration["Customers:0:CustomerNumber"]!, server.App.Configuration["Customers:0:Password"]!);
        // Only the three base URLs are configured. Each client gets its own path on the one
        // fixture server, for example server.Url("/jobs") for the jobs client.
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            [ConfigurationKeys.CyvoLorClientAuthenticationClientBaseUrl] = server.Url("/auth"),
            [ConfigurationKeys.CyvoLorClientJobsClientBaseUrl] = server.Url("/jobs"),
            [ConfigurationKeys.CyvoLorClientDocumentsClientBaseUrl] = server.Url("/documents")
        }).Build();
        // AddSingleton comes after AddShipmentModule. GetRequiredService resolves the last
        // registration, so the double wins over any dialog service the module registers.
        _services = new ServiceCollection().AddLogging().AddShipmentModule(configuration)
            .AddSingleton<IDialogService>(_dialogs).BuildServiceProvider();
    }

    public void Dispose()
    {
        // Disposing the provider also disposes the disposable singletons it created.
        _services.Dispose();
        Directory.Delete(_files, true);
        // The data folder exists only once something has written settings, so it is checked before
        // deleting.
        if (Directory.Exists(DataHome)) Directory.Delete(DataHome, true);
    }

    private T Get<T>() where T : notnull => _services.GetRequiredService<T>();

    /// <summary>
    /// Resolved on each access. The assertions on Job across several calls hold only if the module
    /// registers this view model as a singleton.
    /// </summary>
    private ShipmentViewModel Shipment => Get<ShipmentViewModel>();

    private ShipmentState Job => Shipment.ViewState;

    /// <summary>
    /// A null password means the fixture's correct one; any other value is used to test refusal.
    /// </summary>
    private async Task LogIn(string? password = null)
    {
        var login = Get<AuthenticationViewModel>();
        (login.CustomerNumber, login.Password) = (_customer, password ?? _password);
        // The command reads the customer number and password that were set on the view model just
        // before.
        await login.LoginCommand.ExecuteAsync(null);
    }

    /// <summary>Logs in and opens the shipment page, which takes the user's default modes.</summary>
    private async Task Open()
    {
        await LogIn();
        // The provider is passed explicitly; here the job takes over the default modes from
        // settings, as the settings test checks after changing them.
        await Shipment.InitializeSettingsAsync(Get<SettingsProvider>());
    }

    /// <summary>Picks the files (no job yet: they are only selected) and uploads them as a new job.</summary>
    private async Task Upload(params string[] files)
    {
        await Shipment.AddFilesAsync(files);
        // Checks the upload's precondition: exactly the given files are selected and no job is
        // active yet.
        Assert.Equal((files.Length, false), (Job.SelectedFiles.Count, Job.HasActiveJob));
        await Shipment.UploadDocumentCommand.ExecuteAsync(null);
    }

    /// <summary>
    /// Starts the processing; the poller brings the processed state. Its refresh is finished only
    /// after the wait ends, which the app's UI thread orders and a test has to wait for.
    /// </summary>
    private async Task Commit()
    {
        // On an unprocessed job the release starts processing. A second release from
        // USER_WAIT_FOR_SHOPPING hands the job on, as the release test shows.
        await Shipment.ReleaseDocumentCommand.ExecuteAsync(null);
        // Waits at most 200 × 50 ms, about 10 s, for the poller's refresh to finish.
        await Eventually(() => !Job.IsRefreshing);
        // Confirm, delete and release all start from this state.
        Assert.Equal("USER_WAIT_FOR_SHOPPING", Job.CurrentJobState);
    }

    /// <summary>
    /// Writes a PDF with one string array per page and returns its path; Pdf("serie.pdf",
    /// Addressed, ["Seite 2"]) gives two pages.
    /// </summary>
    private string Pdf(string name, params string[][] pages)
    {
        var path = Path.Combine(_files, name);
        File.WriteAllBytes(path, CyvoLorServerFixture.PdfBytes(pages));
        return path;
    }

    /// <summary>
    /// Polls up to 200 times at 50 ms, about 10 s. The final Assert makes a condition that never
    /// turns true fail the test; a condition that is already true returns without waiting.
    /// </summary>
    private static async Task Eventually(Func<bool> condition)
    {
        for (var i = 0; i < 200 && !condition(); i++)
            await Task.Delay(50);
        Assert.True(condition());
    }

    [Fact]
    public async Task LogIn_RefusesAWrongPassword_AndStoresAGoodOne_ThePasswordOutsideTheSettingsFile()
    {
        var login = Get<AuthenticationViewModel>();
        var succeeded = 0;
        // Counts how often LoginSucceeded is raised, to tell a refused login from a successful
        // one.
        login.LoginSucceeded += (_, _) => succeeded++;

        await LogIn("falsch");
        Assert.Equal((0, true, Notifications.LoginFailed), (succeeded, login.HasError, login.ErrorMessage));
        // A refused login stores nothing: the customer number in settings stays empty.
        Assert.Equal("", (await Get<SettingsProvider>().GetCurrentSettingsAsync()).CustomerNumber);

        await LogIn();

        Assert.Equal((1, false, false), (succeeded, login.HasError, login.IsBusy));
        var settings = await Get<SettingsProvider>().GetCurrentSettingsAsync();
        Assert.Equal((_customer, _password), (settings.CustomerNumber, settings.Password));
        // A successful login leaves a non-empty bearer token behind.
        Assert.NotEqual("", await Get<BearerTokenProvider>().GetBearerTokenAsync(default));
        // The provider returns the password, yet the settings file holds no Password text, so the
        // password is kept somewhere else.
        Assert.DoesNotContain("Password", File.ReadAllText(SettingsFile));
    }

    [Fact]
    public async Task Upload_SingleLetters_CreatesAJobWithThePrintOptions()
    {
        await Open();
        (Job.ColorMode, Job.PrintMode, Job.IsTracking, Job.IsC4Envelope) = (ColorMode.Colored, PrintMode.Duplex, true, true);

        await Upload(Pdf("a.pdf", Addressed), Pdf("b.pdf", Addressed));

        // Single fails if the upload made more than one job; the files keep the order in which
        // they were picked.
        var job = Job.JobState!.Jobs.Single();
        Assert.Equal("UNPROCESSED", job.JobStatus);
        Assert.Equal(["a.pdf", "b.pdf"], job.JobFiles.Select(f => f.FileName));
        // Print options become string attributes on the job: Colored gives IsColor "true", Duplex
        // gives IsDuplex "true", and the C4 envelope gives EnvelopeFormat "C4".
        Assert.Equal(("true", "true", "true", "C4"), (job.Attributes["IsColor"], job.Attributes["IsDuplex"], job.Attributes["IsTracking"], job.Attributes["EnvelopeFormat"]));
        // Until processing, each uploaded file is shown as one placeholder document.
        Assert.Equal(2, Job.AllDocuments.Count(d => d.IsUnprocessedPlaceholder));
        // A successful upload clears the selection.
        Assert.Empty(Job.SelectedFilePaths);
        Assert.Empty(_dialogs.Errors);
    }

    [Fact]
    public async Task Commit_SerialLetterSplitByPages_WaitsUntilTheProcessedStateArrives()
    {
        await Open();
        (Job.SingleLetter, Job.SerialLetterWithPages, Job.SerialLetterPages) = (false, true, 2);
        // Four pages split every two pages give two documents of two pages each, as asserted after
        // the commit.
        await Upload(Pdf("serie.pdf", Addressed, ["Seite 2"], Addressed, ["Seite 4"]));

        await Commit();

        Assert.Equal([(2, "PROCESSED"), (2, "PROCESSED")], Job.AllDocuments.Select(d => (d.Pages, d.State)));
        Assert.False(Job.IsProcessing);
        // Infos holds exactly one message, so no other info was shown along the way.
        Assert.Equal([Notifications.DocumentsProcessedSuccess], _dialogs.Infos);
        Assert.Empty(_dialogs.Errors);
    }

    [Fact]
    public async Task ChangingAnOption_OnTheJob_SendsItToTheService()
    {
        await Open();
        await Upload(Pdf("a.pdf", Addressed));

        // Only the property is set and no command runs; the change reaches the service on its own,
        // which Eventually waits for.
        Job.IsC4Envelope = true;

        await Eventually(() => Job.JobState!.Jobs.Single().Attributes["EnvelopeFormat"] == "C4");
        var token = await Get<BearerTokenProvider>().GetBearerTokenAsync(default);
        // Reads the attributes back from the service instead of the view model. IsColor still
        // reads "false", so only the changed option was altered.
        var stored = await Get<IJobProcessingService>().GetJobsCustomerAttributesAsync(token, Job.CurrentJobId!.Value);
        Assert.Equal(("C4", "false"), (stored.Attributes["EnvelopeFormat"], stored.Attributes["IsColor"]));
    }

    [Fact]
    public async Task AttachingAFile_ToADocument_AddsItToTheJobFile()
    {
        await Open();
        await Upload(Pdf("brief.pdf", Addressed), Pdf("rechnung.pdf", Addressed));
        var agb = Pdf("agb.pdf", ["AGB"]);

        // AllDocuments[1] is the second uploaded file, rechnung.pdf, so the attachment has to land
        // on that file only.
        await Shipment.AddAttachmentsToDocument(Job.AllDocuments[1], [agb]);

        Assert.Equal("agb.pdf", Job.JobState!.Jobs.Single().JobFiles.Single(f => f.FileName == "rechnung.pdf").Attachments.Single().FileName);
        // The first document keeps an empty attachment list.
        Assert.Equal([[], [agb]], Job.AllDocuments.Select(d => d.AttachmentPaths.ToArray()));
        Assert.Empty(_dialogs.Errors);
    }

    [Fact]
    public async Task ConfirmingOneDocument_ThenAll_LeavesNoneRequiringAction()
    {
        await Open();
        // Pages without the address lines leave all three documents requiring action after
        // processing.
        await Upload(Pdf("a.pdf", ["ohne Adresse"]), Pdf("b.pdf", ["ohne Adresse"]), Pdf("c.pdf", ["ohne Adresse"]));
        await Commit();
        Assert.Equal(3, Job.DocumentsRequiringActionCount);

        // The confirm command takes the document's Id as its parameter.
        await Shipment.ConfirmDocumentCommand.ExecuteAsync(Job.AllDocuments[0].Id);
        Assert.Equal(2, Job.DocumentsRequiringActionCount);
        // Confirms the remaining two, and the success message reports the count 2.
        await Shipment.ConfirmAllDocumentsCommand.ExecuteAsync(null);

        Assert.All(Job.AllDocuments, d => Assert.Equal("PROCESSED", d.State));
        Assert.Equal(0, Job.DocumentsRequiringActionCount);
        Assert.Contains(string.Format(Notifications.BatchConfirmSuccess, 2), _dialogs.Infos);
        Assert.Empty(_dialogs.Errors);
    }

    [Fact]
    public async Task DeletingADocument_ThenTheJob_MarksTheJobDeleted()
    {
        await Open();
        await Upload(Pdf("a.pdf", Addressed), Pdf("b.pdf", Addressed));
        await Commit();
        // Kept before deletion, because CurrentJobId is read while the job is still active and
        // HasActiveJob turns false afterwards.
        var jobId = Job.CurrentJobId!.Value;

        await Shipment.DeleteDocumentCommand.ExecuteAsync(Job.AllDocuments[0].Id);
        Assert.Single(Job.AllDocuments);
        // Deleting a document also removes it from the job state's document list.
        Assert.Single(Job.JobState!.Jobs.Single().Documents);
        await Shipment.DeleteJobCommand.ExecuteAsync(null);

        Assert.False(Job.HasActiveJob);
        var token = await Get<BearerTokenProvider>().GetBearerTokenAsync(default);
        // The job still exists on the service with status USER_DELETED, so deletion marks the job
        // instead of removing it.
        Assert.Equal("USER_DELETED", (await Get<IJobProcessingService>().GetJobDetailsByIdAsync(token, jobId)).Jobs.Single().JobStatus);
        Assert.Contains(Notifications.JobDeletedSuccess, _dialogs.Infos);
        Assert.Empty(_dialogs.Errors);
    }

    [Fact]
    public async Task Releasing_AProcessedJob_ForDistribution_ReloadsTheOverview()
    {
        // Resolved up front; InitializeAsync loads its job list once, so the later reload comes
        // from the release.
        var overview = Get<OverviewViewModel>();
        await Open();
        await Upload(Pdf("a.pdf", Addressed));
        await Commit();
        var jobId = Job.CurrentJobId!.Value;
        await overview.InitializeAsync();
        Assert.Equal("USER_WAIT_FOR_SHOPPING", overview.ViewState.AllJobs.Single(j => j.Id == jobId).JobState);

        // The second release hands the job on and closes it in the shipment view; the overview
        // reloads on its own, and the test waits for that through IsLoading.
        await Shipment.ReleaseDocumentCommand.ExecuteAsync(null);

        Assert.False(Job.HasActiveJob);
        Assert.Contains(Notifications.JobReleasedSuccess, _dialogs.Infos);
        await Eventually(() => !overview.ViewState.IsLoading);
        Assert.NotEqual("USER_WAIT_FOR_SHOPPING", overview.ViewState.AllJobs.Single(j => j.Id == jobId).JobState);
        Assert.Empty(_dialogs.Errors);
    }

    [Fact]
    public async Task Overview_SearchesThePeriod_FiltersByState_AndPages()
    {
        await Open();
        await Upload(Pdf("a.pdf", Addressed));
        await Commit();
        var waitingId = Job.CurrentJobId!.Value;
        var token = await Get<BearerTokenProvider>().GetBearerTokenAsync(default);
        // Adds 25 more jobs, so the list holds more than one page of 25.
        for (var i = 0; i < 25; i++)
            await Get<IJobProcessingService>().CreateProcessAsync(token, new RequestProcessInfo());
        var overview = Get<OverviewViewModel>();
        var state = overview.ViewState;

        (state.CustomDateFrom, state.CustomDateTo) = (DateTimeOffset.Now, DateTimeOffset.Now);
        // Setting the period filter starts a search by itself, so the dates are set first.
        state.SelectedPeriodFilter = PeriodFilter.Custom;
        await Eventually(() => !state.IsLoading);

        Assert.Equal((1, 25), (state.CurrentPage, state.Jobs.Count));
        // Going back from page 1 stays on page 1.
        overview.GoToPreviousPageCommand.Execute(null);
        Assert.Equal(1, state.CurrentPage);
        overview.GoToNextPageCommand.Execute(null);
        // Page 2 holds the remainder, capped at 25; for example, 26 jobs in total leave 1 job on
        // page 2.
        Assert.Equal((2, Math.Min(25, state.TotalJobsCount - 25)), (state.CurrentPage, state.Jobs.Count));

        // Changing the state filter resets to page 1 and filters at once: the assertions follow
        // without waiting for a load.
        state.SelectedStateFilter = StateFilter.WaitingForRelease;
        Assert.Equal(1, state.CurrentPage);
        Assert.Contains(state.Jobs, j => j.Id == waitingId);
        Assert.All(state.Jobs, j => Assert.Equal("USER_WAIT_FOR_SHOPPING", j.JobState));

        (state.CustomDateTo, state.CustomDateFrom) = (DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(-1));
        // With yesterday as the whole period no job is listed, and the message flag reports that.
        await Eventually(() => !state.IsLoading);
        Assert.True(state.ShouldShowNoJobsMessage);
        Assert.Empty(_dialogs.Errors);
    }

    [Fact]
    public async Task Settings_AreLoadedAndSaved_AndBecomeTheShipmentDefaults()
    {
        await LogIn();
        var settings = Get<SettingsViewModel>();
        await settings.LoadSettingsCommand.ExecuteAsync(null);
        Assert.Equal((_customer, _password), (settings.ViewState.CustomerNumber, settings.ViewState.Password));

        (settings.ViewState.Email, settings.ViewState.ColorMode, settings.ViewState.PrintMode) = ("post@muster.example", ColorMode.Colored, PrintMode.Duplex);
        // Each save command stores its own part: first the general settings, then the customer
        // number, then the password.
        await settings.SaveSettingsCommand.ExecuteAsync(null);
        settings.ViewState.CustomerNumber = "99999";
        await settings.SaveCustomerNumberCommand.ExecuteAsync(null);
        settings.ViewState.Password = "Neu-Geheim";
        await settings.SavePasswordCommand.ExecuteAsync(null);

        var stored = await Get<SettingsProvider>().GetCurrentSettingsAsync();
        Assert.Equal(("99999", "Neu-Geheim", "post@muster.example", ColorMode.Colored, PrintMode.Duplex),
            (stored.CustomerNumber, stored.Password, stored.Email, stored.ColorMode, stored.PrintMode));
        // The login's token went with the old credentials; the new ones are refused by the service.
        Assert.Equal("", await Get<BearerTokenProvider>().GetBearerTokenAsync(default));
        // A shipment page opened now takes the saved colour and print modes as its defaults.
        await Shipment.InitializeSettingsAsync(Get<SettingsProvider>());
        Assert.Equal((ColorMode.Colored, PrintMode.Duplex), (Job.ColorMode, Job.PrintMode));
        Assert.Empty(_dialogs.Errors);
    }

    [Fact]
    public async Task Settings_ADamagedSettingsFile_IsReportedOnSave()
    {
        var settings = Get<SettingsViewModel>();
        Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile)!);
        // Text that is not valid JSON. The save must report SettingsNotSaved as its only error and
        // must not throw.
        File.WriteAllText(SettingsFile, "{ kaputt");

        await settings.SaveSettingsCommand.ExecuteAsync(null);

        Assert.Equal([Notifications.SettingsNotSaved], _dialogs.Errors);
    }

    [Fact]
    public async Task ShowingADocument_FetchesItsPdfAndWritesIt()
    {
        await Open();
        await Upload(Pdf("brief.pdf", Addressed));
        await Commit();

        // Sent through MediatR, which returns the path of the written PDF, named after the
        // uploaded file.
        var path = await Get<IMediator>().Send(new ShowDocumentQuery(Job.AllDocuments.Single().Id));

        Assert.Equal("brief.pdf", Path.GetFileName(path));
        // PdfPig reads the text back; "Berlin" from the address lines shows the content is the
        // uploaded letter.
        using (var pdf = PdfDocument.Open(path))
            Assert.Contains("Berlin", pdf.GetPage(1).Text);
        // The PDF sits in its own folder, which Dispose does not know of, so the test removes it
        // here.
        Directory.Delete(Path.GetDirectoryName(path)!, true);
    }

    [Fact]
    public async Task Upload_WithoutAFile_OrWithAMissingOne_IsReported()
    {
        await Open();

        // With nothing selected, the command only reports an error and creates no job.
        await Shipment.UploadDocumentCommand.ExecuteAsync(null);
        Assert.Equal([Notifications.SelectAtLeastOneDocument], _dialogs.Errors);
        Assert.False(Job.HasActiveJob);

        // A path that was never written. The job is still created, but the file is reported
        // missing and the job stays without files.
        await Upload(Path.Combine(_files, "weg.pdf"));
        Assert.Equal(string.Format(Notifications.FileNotFound, "weg.pdf"), _dialogs.Errors.Last());
        Assert.Empty(Job.JobState!.Jobs.Single().JobFiles);
    }
}
