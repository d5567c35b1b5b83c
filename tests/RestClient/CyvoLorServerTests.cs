/*
 * Hosts the stub CyvoLor service in this test process and drives the REST client library's
 * authentication, job, document and customer clients against it over HTTP. The fixture starts one
 * server for the whole test class. Each test signs in with a customer from the server's
 * configuration, builds its own job from PDFs generated with PdfPig and sent base64 encoded, and,
 * where needed, commits the job. It then polls until the service's background processing reaches
 * the awaited status. Error answers are checked through the status code on the
 * `HttpRequestException` that the clients throw.
 */
using System.Net;
using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;
using CyvoLorServer;
using Microsoft.AspNetCore.Builder;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace RenneLin.Desktop.Tests.RestClient;

/// <summary>Starts stubs/CyvoLorServer in this process on 127.0.0.1 with a free port and short job steps.</summary>
public sealed class CyvoLorServerFixture : IAsyncLifetime
{
    /// <summary>
    /// Set only in `InitializeAsync`; until then it holds null behind the `null!`.
    /// </summary>
    public WebApplication App { get; private set; } = null!;

    /// <summary>
    /// Read after `StartAsync`, so the first URL is the address the server actually bound,
    /// including the port it was given for ":0".
    /// </summary>
    public string Url(string prefix) => App.Urls.First() + prefix;

    public async Task InitializeAsync()
    {
        // Port 0 lets the operating system pick a free port. A step time of 20 ms makes the
        // service's job processing finish within the polling limit of `WaitFor`.
        App = CyvoLorServerApp.Build(["--urls", "http://127.0.0.1:0", "--Processing:StepMilliseconds", "20"]);
        await App.StartAsync();
    }

    public async Task DisposeAsync() => await App.DisposeAsync();

    /// <summary>A PDF with one page per entry, each showing its lines top down.</summary>
    public static byte[] PdfBytes(string[][] pages)
    {
        using var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        foreach (var lines in pages)
        {
            var page = builder.AddPage(PageSize.A4);
            for (var i = 0; i < lines.Length; i++)
                page.AddText(lines[i], 11, new PdfPoint(60, 700 - 14 * i), font);
        }
        return builder.Build();
    }
}

/// <summary>The REST client library's jobs, through its own clients, against the stand-in service.</summary>
public sealed class CyvoLorServerTests(CyvoLorServerFixture server) : IClassFixture<CyvoLorServerFixture>
{
    /// <summary>
    /// Company, person, street with house number, and zip with city. The stub extracts Street
    /// "Hauptstraße", HouseNumber "5", Zip "10115" and City "Berlin" from these lines.
    /// </summary>
    private static readonly string[] Addressed = ["Muster Logistik GmbH", "Max Muster", "Hauptstraße 5", "10115 Berlin"];
    /// <summary>
    /// Each client gets the server's base address plus its own path prefix. xUnit builds a new test
    /// class instance per test, so the clients are new for each test too.
    /// </summary>
    private readonly AuthenticationClient _auth = new(server.Url("/auth"));
    private readonly JobClient _jobs = new(server.Url("/jobs"));
    private readonly DocumentsClient _documents = new(server.Url("/documents"));
    private readonly CustomerClient _customers = new(server.Url("/customers"));

    /// <summary>Signs in as the configured customer 0 (a customer) or 1 (an administrator).</summary>
    private Task<string> Token(int customer = 0) => _auth.GenerateBearerTokenAsync(
        server.App.Configuration[$"Customers:{customer}:CustomerNumber"]!, server.App.Configuration[$"Customers:{customer}:Password"]!.ToCharArray());

    private static FileRequestInfo Pdf(string name, params string[][] pages) =>
        new() { FileName = name, FileContent = Convert.ToBase64String(CyvoLorServerFixture.PdfBytes(pages)) };

    /// <summary>
    /// Creates a job with tracking on and envelope format DL, then adds each letter as a single
    /// file. Every call answers with the updated job, and `Single` throws unless exactly one job
    /// comes back. Returning the last answer therefore gives the job with all of its files.
    /// </summary>
    private async Task<JobDetailsInfo> NewJob(string token, params FileRequestInfo[] letters)
    {
        var job = (await _jobs.CreateProcessAsync(token, new RequestProcessInfo { Attributes = { ["IsTracking"] = "true", ["EnvelopeFormat"] = "DL" } })).Jobs.Single();
        foreach (var letter in letters)
            job = (await _jobs.AddSingleFileToProcessAsync(token, job.Id, new RequestProcessSimpleFileInfo { Document = letter })).Jobs.Single();
        return job;
    }

    private async Task<JobDetailsInfo> WaitFor(string token, long jobId, string status)
    {
        // Polls up to 100 times, 50 ms apart (about five seconds plus request time). It then gives
        // up with a `TimeoutException` that names the awaited status.
        for (var i = 0; i < 100; i++)
        {
            var job = (await _jobs.GetJobDetailsByIdAsync(token, jobId)).Jobs.Single();
            if (job.JobStatus == status)
                return job;
            await Task.Delay(50);
        }
        throw new TimeoutException(status);
    }

    private async Task<JobDetailsInfo> Processed(string token, long jobId)
    {
        // The commit must answer with the status string "COMITTED". After that, processing runs on
        // its own until the job waits for the user as "USER_WAIT_FOR_SHOPPING".
        Assert.Equal("COMITTED", (await _jobs.CommitProcessAsync(token, jobId, new StartProcessInfo())).Jobs.Single().JobStatus);
        return await WaitFor(token, jobId, "USER_WAIT_FOR_SHOPPING");
    }

    /// <summary>
    /// `ThrowsAsync` fails the test unless the call throws exactly `HttpRequestException`. The
    /// returned status may be null if the exception carries none.
    /// </summary>
    private static async Task<HttpStatusCode?> StatusOf(Func<Task> call)
        => (await Assert.ThrowsAsync<HttpRequestException>(call)).StatusCode;

    [Fact]
    public async Task GenerateBearerToken_GivesATokenThatValidates()
    {
        var token = await Token();

        Assert.True(await _auth.ValidateTokenAsync(token));
        // A string the service never issued fails validation with false rather than an exception.
        Assert.False(await _auth.ValidateTokenAsync("0123ABCD"));
    }

    [Fact]
    public async Task GenerateBearerToken_WrongPassword_Answers401()
    {
        var number = server.App.Configuration["Customers:0:CustomerNumber"]!;

        Assert.Equal(HttpStatusCode.Unauthorized, await StatusOf(() => _auth.GenerateBearerTokenAsync(number, "falsch".ToCharArray())));
    }

    [Fact]
    public async Task CreateProcess_AndAddSingleLetter_ListTheFileUnderTheUnprocessedJob()
    {
        var token = await Token();

        var job = await NewJob(token, Pdf("brief.pdf", Addressed));

        // Before commit, the job is UNPROCESSED and lists its uploaded file as a "SingleFile".
        // Documents only appear once processing has run.
        Assert.Equal("UNPROCESSED", job.JobStatus);
        Assert.Equal("true", job.Attributes["IsTracking"]);
        var file = Assert.Single(job.JobFiles);
        Assert.Equal(("brief.pdf", "SingleFile"), (file.FileName, file.FileType));
        Assert.Empty(job.Documents);
    }

    [Fact]
    public async Task CommitProcess_RunsTheJobToUserWaitForShopping_AndFlagsALetterWithoutAddress()
    {
        var token = await Token();
        // The second letter has only a title and no address lines, so the service cannot find an
        // address in it.
        var job = await NewJob(token, Pdf("mit-adresse.pdf", Addressed), Pdf("ohne-adresse.pdf", ["Rundschreiben"]));

        job = await Processed(token, job.Id);

        // Keyed by file name; `ToDictionary` would throw if two documents shared a name.
        var documents = job.Documents.ToDictionary(d => d.DocumentFileName);
        Assert.Equal("PROCESSED", documents["mit-adresse.pdf"].DocumentStatus);
        Assert.Equal(("Hauptstraße", "5", "10115", "Berlin"), (documents["mit-adresse.pdf"].AddressInformation.Street,
            documents["mit-adresse.pdf"].AddressInformation.HouseNumber, documents["mit-adresse.pdf"].AddressInformation.Zip, documents["mit-adresse.pdf"].AddressInformation.City));
        Assert.Equal("WARNING_USER_INTERACTION_REQUIRED", documents["ohne-adresse.pdf"].DocumentStatus);
        Assert.Null(documents["ohne-adresse.pdf"].AddressInformation);
    }

    [Fact]
    public async Task SerialLetterSplitOnFixedPages_CutsALetterEveryNPages()
    {
        var token = await Token();
        var job = await NewJob(token);
        // Five pages cut every 2 pages give letters starting at pages 1, 3 and 5. The last letter
        // keeps the single page left over, so the result is (1,2), (3,2), (5,1).
        await _jobs.AddSplitOnFixedPageFileToProcessAsync(token, job.Id, new RequestProcessSplitOnFixedPageFileInfo
        {
            Document = Pdf("serie.pdf", Addressed, ["2"], Addressed, ["4"], Addressed),
            PageNumber = 2
        });

        job = await Processed(token, job.Id);

        Assert.Equal([(1, 2), (3, 2), (5, 1)], job.Documents.Select(d => (d.StartPageInDocument, d.NumberPagesLogical)));
    }

    [Fact]
    public async Task SerialLetterSplitOnMark_StartsALetterAtEachPageWithTheMark()
    {
        var token = await Token();
        var job = await NewJob(token);
        // The mark is matched regardless of case, since page 4 carries "KUNDENBRIEF". Pages 1 and
        // 4 therefore start letters: page 1 takes pages 2–3 as "Anhang", giving (1,3), and page 4
        // stands alone as (4,1).
        await _jobs.AddSplitOnMarkFileToProcessAsync(token, job.Id, new RequestProcessSplitOnMarkFileInfo
        {
            Document = Pdf("serie.pdf", [.. Addressed, "Kundenbrief"], ["Anhang"], ["Anhang"], [.. Addressed, "KUNDENBRIEF"]),
            Mark = "Kundenbrief"
        });

        job = await Processed(token, job.Id);

        Assert.Equal([(1, 3), (4, 1)], job.Documents.Select(d => (d.StartPageInDocument, d.NumberPagesLogical)));
    }

    [Fact]
    public async Task AddAttachmentToFile_AppendsItsPagesToTheLetterAndItsGeneratedPdf()
    {
        var token = await Token();
        var job = await NewJob(token, Pdf("brief.pdf", Addressed));
        // The attachment is tied to the job's only file by that file's id.
        await _jobs.AddAtachmentFileToProcessAndFileAsync(token, job.Id, job.JobFiles.Single().Id,
            new RequestSimpleFileInfo { Document = Pdf("agb.pdf", ["AGB 1"], ["AGB 2"]) });

        var document = (await Processed(token, job.Id)).Documents.Single();
        var file = await _documents.GetDocumentGeneratedPDFFileAsync(token, document.Id);

        // The letter counts as 1 logical page but 3 physical pages once the two attachment pages
        // are appended. The generated PDF has the address on page 1 and the attachment on page 3.
        Assert.Equal((1, 3), (document.NumberPagesLogical, document.NumberPagesPhysical));
        using var pdf = PdfDocument.Open(Convert.FromBase64String(file.FileContent));
        Assert.Equal(3, pdf.NumberOfPages);
        Assert.Contains("Berlin", pdf.GetPage(1).Text);
        Assert.Contains("AGB", pdf.GetPage(3).Text);
    }

    [Fact]
    public async Task GetDocumentFileWithMark_GivesTheLettersFirstPageWithThePostageMark()
    {
        var token = await Token();
        var job = await NewJob(token);
        // Cutting after every page makes each page its own letter, so `Last()` below is the letter
        // with "Brief B".
        await _jobs.AddSplitOnFixedPageFileToProcessAsync(token, job.Id, new RequestProcessSplitOnFixedPageFileInfo
        {
            Document = Pdf("serie.pdf", ["Brief A", .. Addressed], ["Brief B", .. Addressed]),
            PageNumber = 1
        });

        var file = await _documents.GetDocumentFileWithMarkAsync(token, (await Processed(token, job.Id)).Documents.Last().Id);

        using var pdf = PdfDocument.Open(Convert.FromBase64String(file.FileContent));
        Assert.Equal(1, pdf.NumberOfPages);
        // The page's words are joined with spaces so the two-word phrase "Brief B" can be searched
        // as one string.
        Assert.Contains("Brief B", string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text)));
        Assert.Contains("Einschreiben", pdf.GetPage(1).Text);
    }

    [Fact]
    public async Task ChangeJobAttributes_KeepsTheOthers_AndRefusesABadValue()
    {
        var token = await Token();
        var job = await NewJob(token);

        // Only IsColor is sent. EnvelopeFormat "DL", set in `NewJob`, must survive the change.
        await _jobs.ChangeJobAttributesAsync(token, job.Id, new RequestProcessInfo { Attributes = { ["IsColor"] = "true" } });

        var attributes = (await _jobs.GetJobsCustomerAttributesAsync(token, job.Id)).Attributes;
        Assert.Equal(("true", "DL"), (attributes["IsColor"], attributes["EnvelopeFormat"]));
        // "A3" is not accepted for EnvelopeFormat, and the service answers 400.
        Assert.Equal(HttpStatusCode.BadRequest, await StatusOf(() =>
            _jobs.ChangeJobAttributesAsync(token, job.Id, new RequestProcessInfo { Attributes = { ["EnvelopeFormat"] = "A3" } })));
    }

    [Fact]
    public async Task MarkDocs_IgnoredConfirmsTheWarning_DeletedRemovesTheDocumentsAndThenTheJob()
    {
        var token = await Token();
        // a.pdf carries no address and ends with a warning, while b.pdf is addressed. The ids keep
        // the order in which the service lists the documents.
        var job = await Processed(token, (await NewJob(token, Pdf("a.pdf", ["ohne Adresse"]), Pdf("b.pdf", Addressed))).Id);
        var ids = job.Documents.Select(d => d.Id).ToList();

        // Ignoring the warned document sets its status to PROCESSED and adds
        // "DOCUMENT_USER_IGNORED" as its newest event.
        var confirmed = await _documents.MarkDocsUserIgnoredAsync(token, new RequestDocsIds { Ids = [ids[0]] });
        Assert.Equal("PROCESSED", confirmed.Documents.Single(d => d.Id == ids[0]).DocumentStatus);
        Assert.Equal("DOCUMENT_USER_IGNORED", (await _documents.GetDocumentEventsByIdAsync(token, ids[0])).Events.Last().EventCode);

        // Deleting answers with the job's remaining documents. Deleting the last one leaves an
        // empty list and moves the job itself to USER_DELETED.
        var remaining = await _documents.MarkDocsUserDeletedAsync(token, new RequestDocsIds { Ids = [ids[0]] });
        Assert.Equal([ids[1]], remaining.Documents.Select(d => d.Id));
        Assert.Empty((await _documents.MarkDocsUserDeletedAsync(token, new RequestDocsIds { Ids = [ids[1]] })).Documents);
        Assert.Equal("USER_DELETED", (await _jobs.GetJobDetailsByIdAsync(token, job.Id)).Jobs.Single().JobStatus);
    }

    [Fact]
    public async Task SearchJobDetails_FiltersByDateAndStatus_NewestFirst_WithPaging()
    {
        var token = await Token();
        // The window starts before any of the three jobs is created and ends a minute ahead. The
        // third job is deleted, so the UNPROCESSED filter matches exactly two.
        var from = DateTime.Now;
        var older = await NewJob(token);
        var newer = await NewJob(token);
        await _jobs.DeleteJobAsync(token, (await NewJob(token)).Id);
        var request = new RequestJobInfo { DateFrom = from, DateTo = DateTime.Now.AddMinutes(1), JobStatus = ["UNPROCESSED"], Paging = new PagingParams { PageNumber = 1, PageSize = 1 } };

        // With page size 1, page 1 holds the newer job and page 2 the older one. The same request
        // is reused with only the page number changed. The small answer names the id `JobId`, the
        // detailed one `Id`.
        var small = await _jobs.SearchJobDetailsSmallAsync(token, request);
        request.Paging.PageNumber = 2;
        var details = await _jobs.SearchJobDetailsAsync(token, request);

        Assert.Equal(2, small.ResultMetadata.TotalCount);
        Assert.Equal(newer.Id, small.Jobs.Single().JobId);
        Assert.Equal(older.Id, details.ResponseDetails.Single().Id);
        // `DateCreatedUnix` is in milliseconds, so the start of the window is converted the same
        // way.
        Assert.True(details.ResponseDetails.Single().DateCreatedUnix >= new DateTimeOffset(from).ToUnixTimeMilliseconds());
    }

    [Fact]
    public async Task DeleteJobsOriginalFile_AndDeleteJob_RemoveTheFileAndMarkTheJobDeleted()
    {
        var token = await Token();
        var job = await NewJob(token, Pdf("a.pdf", Addressed), Pdf("b.pdf", Addressed));

        // Removing the first original file leaves only b.pdf on the job.
        await _jobs.DeleteJobsOriginalFileAsync(token, job.Id, job.JobFiles.First().Id);
        Assert.Equal("b.pdf", (await _jobs.GetJobDetailsByIdAsync(token, job.Id)).Jobs.Single().JobFiles.Single().FileName);

        Assert.Equal("USER_DELETED", (await _jobs.DeleteJobAsync(token, job.Id)).Jobs.Single().JobStatus);
        // A deleted job can no longer be committed, and the service answers 409.
        Assert.Equal(HttpStatusCode.Conflict, await StatusOf(() => _jobs.CommitProcessAsync(token, job.Id, new StartProcessInfo())));
    }

    [Fact]
    public async Task MarkJobsDistributionReady_ReleasesOnlyWaitingJobs_WhichMoveOnToBillingCompleted()
    {
        var token = await Token();
        var waiting = await Processed(token, (await NewJob(token, Pdf("a.pdf", Addressed))).Id);
        var unprocessed = await NewJob(token, Pdf("b.pdf", Addressed));

        // Only the job already waiting for the user is released. The unprocessed job is left out
        // of the answer.
        var released = await _jobs.MarkJobsDistributionReadyAsync(token, new RequestJobIds { Ids = [waiting.Id, unprocessed.Id] });

        Assert.Equal((waiting.Id, "DISTRIBUTION_READY_FOR"), (released.Jobs.Single().JobId, released.Jobs.Single().JobStatus));
        // After release, processing continues until billing completes. The document is then SENT
        // with a shipment number beginning "RR".
        var sent = (await WaitFor(token, waiting.Id, "BILLING_COMPLETED")).Documents.Single();
        Assert.Equal("SENT", sent.DocumentStatus);
        Assert.StartsWith("RR", sent.ShipmentNumber);
    }

    [Fact]
    public async Task Customers_AdministratorCreatesReadsUpdatesLimitsAndDeletes()
    {
        // Unlike the job and document clients, the customer client takes the whole header value
        // including "Bearer ". Customer 1 is the administrator.
        var auth = "Bearer " + await Token(1);

        var created = await _customers.CreateCustomerAsync(auth, new CustomerDetails { Name = "Neu GmbH" });
        // Changed on the returned object, which is then sent back whole as the update.
        created.JobReceiptEmail = "post@neu.example";
        await _customers.UpdateCustomerAsync(auth, created);
        await _customers.CreateUpdateCustomerLimitAsync(auth, created.CustomerNumber, new CustomerMonthLimit { MaxDocumentCount = 500 });

        var read = await _customers.GetCustomerByDebitorNumberAsync(auth, created.CustomerNumber);
        Assert.Equal(("Neu GmbH", "post@neu.example"), (read.Name, read.JobReceiptEmail));
        Assert.Equal(500, (await _customers.GetCustomerLimitAsync(auth, created.CustomerNumber)).MaxDocumentCount);
        await _customers.DeleteCustomerLimitAsync(auth, created.CustomerNumber);
        // Once the limit is deleted, reading it answers 404.
        Assert.Equal(HttpStatusCode.NotFound, await StatusOf(() => _customers.GetCustomerLimitAsync(auth, created.CustomerNumber)));
        Assert.True((await _customers.DeleteCustomerAsync(auth, created.CustomerNumber)).IsDeleted);
        var customer = "Bearer " + await Token();
        // A plain customer token may not create customers, and the service answers 403.
        Assert.Equal(HttpStatusCode.Forbidden, await StatusOf(() => _customers.CreateCustomerAsync(customer, new CustomerDetails())));
    }

    [Fact]
    public async Task CallsWithoutAValidToken_Answer401()
    {
        // An unknown token is refused with 401 for job and document calls alike.
        Assert.Equal(HttpStatusCode.Unauthorized, await StatusOf(() => _jobs.GetJobDetailsByIdAsync("0123ABCD", 1000)));
        Assert.Equal(HttpStatusCode.Unauthorized, await StatusOf(() => _documents.MarkDocsUserIgnoredAsync("0123ABCD", new RequestDocsIds { Ids = [1] })));
    }

    [Fact]
    public async Task UnknownJobFileOrDocumentIds_Answer404()
    {
        var token = await Token();
        var job = await NewJob(token);

        // Ids this high are never created in these tests, so job, file and document lookups all
        // answer 404.
        Assert.Equal(HttpStatusCode.NotFound, await StatusOf(() => _jobs.GetJobDetailsByIdAsync(token, 999_999)));
        Assert.Equal(HttpStatusCode.NotFound, await StatusOf(() => _jobs.DeleteJobsOriginalFileAsync(token, job.Id, 999_999)));
        Assert.Equal(HttpStatusCode.NotFound, await StatusOf(() => _documents.GetDocumentDetailsByIdAsync(token, 999_999)));
    }
}
