// Stand-in of the cyvoLor REST service (stubs/CyvoLorServer). The real service can't be had here; this
// small ASP.NET Core minimal API was written from the calls of the clients of cyvoLor.External.Rest.Client (AuthenticationClient,
// CustomerClient, JobClient, DocumentsClient): the same routes, verbs, bodies and PascalCase JSON, one
// route prefix per client (/auth, /customers, /jobs, /documents). Everything lives in memory.
// Start: dotnet run --project stubs/CyvoLorServer -- --urls http://127.0.0.1:5080
using System.Text.Json;
using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;
using CyvoLorServer;
using Microsoft.AspNetCore.Mvc;

CyvoLorServerApp.Build(args).Run();

namespace CyvoLorServer
{
    public static class CyvoLorServerApp
    {
        private static readonly JsonSerializerOptions Json = new();

        /// <summary>Builds the stand-in from command-line arguments (e.g. --urls, --Processing:StepMilliseconds).</summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            var app = builder.Build();
            var service = new CyvoLorService(app.Configuration, app.Logger);

            // A refused call answers its status with a CoreResult naming the reason.
            app.Use(async (context, next) =>
            {
                try
                {
                    await next(context);
                }
                catch (StubException ex)
                {
                    context.Response.StatusCode = ex.Status;
                    var code = ex.Status switch
                    {
                        400 => CoreResultCodes.BadRequest, 401 => CoreResultCodes.Unauthorized, 403 => CoreResultCodes.Forbidden,
                        404 => CoreResultCodes.NotFound, 409 => CoreResultCodes.Conflict, _ => CoreResultCodes.UnknownError
                    };
                    await context.Response.WriteAsJsonAsync(new CoreResult(code, ex.Message), Json);
                }
            });

            // Every call runs under the service's lock, with the caller taken from its Bearer token.
            IResult Call<T>(HttpRequest request, Func<Customer, T> action, bool wrap = true)
                => service.Locked(() =>
                {
                    var result = action(service.Caller(request.Headers.Authorization));
                    return Results.Json(wrap ? new CoreResult<T>(result) : result, Json);
                });

            var auth = app.MapGroup("/auth");
            auth.MapGet("/generateBearerToken", (HttpRequest r) => service.Locked(() =>
                Results.Json(new TokenGenerationResult { GenerateBearerTokenResult = service.IssueToken(r.Headers.Authorization) }, Json)));
            auth.MapGet("/generateToken/{debitorNumber}", (HttpRequest r, string debitorNumber) => service.Locked(() =>
                Results.Json(new TokenGenerationResult { GenerateBearerTokenResult = service.IssueExternalToken(r.Headers.Authorization, debitorNumber) }, Json)));
            auth.MapPost("/validateToken", (TokenValidationParameter p) =>
                service.Locked(() => service.IsValid(p.Token)) ? Results.Ok() : Results.Unauthorized());

            var customers = app.MapGroup("/customers");
            customers.MapGet("", (HttpRequest r) => Call(r, c => service.Customers(c), false));
            customers.MapGet("/{number}", (HttpRequest r, string number) => Call(r, c => service.Access(c, number).Details, false));
            customers.MapPost("", (HttpRequest r, CustomerDetails body) => Call(r, c => service.CreateCustomer(c, body), false));
            customers.MapPut("/{number}", (HttpRequest r, string number, CustomerDetails body) => Call(r, c => service.UpdateCustomer(c, number, body), false));
            customers.MapDelete("/{number}", (HttpRequest r, string number) => Call(r, c => service.DeleteCustomer(c, number), false));
            customers.MapGet("/{number}/Limits", (HttpRequest r, string number) => Call(r, c =>
                service.Access(c, number).Limit ?? throw new StubException(404, $"Kunde {number} hat kein Limit."), false));
            customers.MapPost("/{number}/Limits", (HttpRequest r, string number, CustomerMonthLimit body) => Call(r, c =>
            {
                body.CustomerNumber = number;
                return service.Access(c, number, adminOnly: true).Limit = body;
            }, false));
            customers.MapDelete("/{number}/Limits", (HttpRequest r, string number) => Call(r, c =>
            {
                var customer = service.Access(c, number, adminOnly: true);
                var message = customer.Limit == null ? throw new StubException(404, $"Kunde {number} hat kein Limit.") : "Limit gelöscht.";
                customer.Limit = null;
                return new CustomerLimitShortResponse { CustomerNumber = number, Message = message };
            }, false));
            customers.MapPost("/{number}/activate", (HttpRequest r, string number, CustomerActivateParams body) => Call(r, c => service.Activate(c, number, body), false));

            var jobs = app.MapGroup("/jobs");
            jobs.MapPost("", (HttpRequest r, RequestProcessInfo body) => Call(r, c => Jobs(service.CreateJob(c, body.Attributes))));
            jobs.MapGet("/{jobId:long}", (HttpRequest r, long jobId) => Call(r, c => Jobs(service.GetJob(c, jobId))));
            jobs.MapPut("/{jobId:long}", (HttpRequest r, long jobId, StartProcessInfo body) => Call(r, c =>
            {
                var job = service.GetJob(c, jobId);
                service.Commit(job, body.IsRollback);
                return Jobs(job);
            }));
            jobs.MapPost("/{jobId:long}/singleFiles", (HttpRequest r, long jobId, RequestProcessSimpleFileInfo body) =>
                Call(r, c => AddFile(service, service.GetJob(c, jobId), JobFileType.SingleFile, body)));
            jobs.MapPost("/{jobId:long}/splitOnFixedPageFiles", (HttpRequest r, long jobId, RequestProcessSplitOnFixedPageFileInfo body) =>
                Call(r, c => AddFile(service, service.GetJob(c, jobId), JobFileType.SplitOnFixedPage, body, body.PageNumber)));
            jobs.MapPost("/{jobId:long}/splitOnMarkFiles", (HttpRequest r, long jobId, RequestProcessSplitOnMarkFileInfo body) =>
                Call(r, c => AddFile(service, service.GetJob(c, jobId), JobFileType.SplitOnMark, body, mark: body.Mark)));
            jobs.MapPost("/singleFiles", (HttpRequest r, RequestProcessSimpleFileInfo body) =>
                Call(r, c => AddFile(service, service.CreateJob(c, body.Attributes), JobFileType.SingleFile, body, commit: true)));
            jobs.MapPost("/splitOnFixedPageFiles", (HttpRequest r, RequestProcessSplitOnFixedPageWithAttachmentsFileInfo body) =>
                Call(r, c => AddFile(service, service.CreateJob(c, body.Attributes), JobFileType.SplitOnFixedPage, body, body.PageNumber, commit: true)));
            jobs.MapPost("/splitOnMarkFiles", (HttpRequest r, RequestProcessSplitOnMarkWithAttachmentsFileInfo body) =>
                Call(r, c => AddFile(service, service.CreateJob(c, body.Attributes), JobFileType.SplitOnMark, body, mark: body.Mark, commit: true)));
            jobs.MapPost("/{jobId:long}/attachments", (HttpRequest r, long jobId, RequestSimpleFileInfo body) => Call(r, c =>
            {
                var job = service.GetJob(c, jobId);
                service.AddAttachment(job, null, body);
                return Jobs(job);
            }));
            jobs.MapPost("/{jobId:long}/singleFiles/{fileId:long}/attachments", (HttpRequest r, long jobId, long fileId, RequestSimpleFileInfo body) => Call(r, c =>
            {
                var job = service.GetJob(c, jobId);
                service.AddAttachment(job, fileId, body);
                return Jobs(job);
            }));
            jobs.MapGet("/{jobId:long}/attributes", (HttpRequest r, long jobId) =>
                Call(r, c => new JobAttributesResponse { Attributes = service.GetJob(c, jobId).Attributes }, false));
            jobs.MapPost("/{jobId:long}/attributes", (HttpRequest r, long jobId, RequestProcessInfo body) => Call(r, c =>
            {
                var job = service.GetJob(c, jobId);
                service.ChangeAttributes(job, body.Attributes);
                return new JobAttributesResponse { Attributes = job.Attributes };
            }, false));
            jobs.MapPost("/small", (HttpRequest r, RequestJobInfo body) => Call(r, c =>
            {
                var found = service.Search(c, body, body.JobStatus);
                return new SimpleResponseSearchJobInfo
                {
                    Jobs = CyvoLorService.Page(found, body.Paging).Select(Simple).ToList(),
                    ResultMetadata = new SearchResult { TotalCount = found.Count }
                };
            }));
            jobs.MapPost("/searchJobDetails", (HttpRequest r, RequestJobInfo body) => Call(r, c =>
            {
                var found = service.Search(c, body, body.JobStatus);
                return new ResponseJobInfoOld
                {
                    RequestInfo = body,
                    ResponseDetails = CyvoLorService.Page(found, body.Paging).Select(Old).ToList(),
                    ResultMetadata = new SearchResult { TotalCount = found.Count }
                };
            }));
            jobs.MapDelete("/{jobId:long}/originalFiles/{fileId:long}", (HttpRequest r, long jobId, long fileId) => Call(r, c =>
            {
                service.DeleteFile(service.GetJob(c, jobId), fileId);
                return new DeleteShortResponse { Id = fileId, Message = "Datei gelöscht." };
            }, false));
            jobs.MapDelete("/{jobId:long}", (HttpRequest r, long jobId) => Call(r, c =>
            {
                var job = service.GetJob(c, jobId);
                service.DeleteJob(job);
                return SimpleJobs([job]);
            }));
            jobs.MapDelete("", (HttpRequest r, [FromBody] RequestJobIds body) => Call(r, c =>
            {
                var found = service.GetJobs(c, body.Ids);
                found.ForEach(service.DeleteJob);
                return SimpleJobs(found);
            }));
            jobs.MapPost("/distribution", (HttpRequest r, RequestJobIds body) => Call(r, c =>
                SimpleJobs(service.Move(service.GetJobs(c, body.Ids), ["USER_WAIT_FOR_SHOPPING", "USER_WAIT_FOR_PAYMENT"], "DISTRIBUTION_READY_FOR"))));
            jobs.MapPost("/payment", (HttpRequest r, RequestJobIds body) => Call(r, c =>
                SimpleJobs(service.Move(service.GetJobs(c, body.Ids), ["USER_WAIT_FOR_SHOPPING"], "USER_WAIT_FOR_PAYMENT"))));
            jobs.MapPut("/changecustomer", (HttpRequest r, RequestJobIdsChangeOwner body) => Call(r, c => SimpleJobs(service.ChangeOwner(c, body))));
            jobs.MapPut("/status", (HttpRequest r, RequestJobIdsForStatus body) => Call(r, c =>
            {
                var found = service.GetJobs(c, body.Ids);
                var status = string.IsNullOrWhiteSpace(body.JobStatus) ? throw new StubException(400, "JobStatus fehlt.") : body.JobStatus;
                found.ForEach(j => service.Enter(j, status, DateTime.UtcNow));
                return SimpleJobs(found);
            }));

            var documents = app.MapGroup("/documents");
            documents.MapPost("/searchDocDetails", (HttpRequest r, RequestDocInfo body) => Call(r, c => new ResponseJobInfo
            {
                Jobs = CyvoLorService.Page(service.SearchDocuments(c, body), body.Paging).GroupBy(d => d.Job)
                    .Select(g => Details(g.Key, g)).ToList()
            }));
            documents.MapGet("/{docId:long}", (HttpRequest r, long docId) =>
                Call(r, c => new ResponseDocumentInfo { Documents = [Details(service.GetDocument(c, docId))] }));
            documents.MapGet("/{docId:long}/events", (HttpRequest r, long docId) =>
                Call(r, c => new DocumentEventsResponse { Events = service.GetDocument(c, docId).Events.ToList() }));
            documents.MapGet("/{docId:long}/generatedFile", (HttpRequest r, long docId) => Call(r, c =>
            {
                var d = service.GetDocument(c, docId);
                return File(Path.ChangeExtension(d.Name, ".pdf"), PdfWork.Join(d.File.Content, d.FirstPage, d.PageCount, d.Attachments.Select(a => a.Content)));
            }));
            documents.MapGet("/{docId:long}/markedFile", (HttpRequest r, long docId) => Call(r, c =>
            {
                var d = service.GetDocument(c, docId);
                return File(Path.GetFileNameWithoutExtension(d.Name) + "_Markierung.pdf", PdfWork.MarkPage(d.File.Content, d.FirstPage, service.Postage(d)));
            }));
            documents.MapPost("/ignored", (HttpRequest r, RequestDocsIds body) =>
                Call(r, c => new ResponseDocumentInfo { Documents = service.MarkDocuments(c, body.Ids, delete: false).Select(Details).ToList() }));
            documents.MapPost("/deleted", (HttpRequest r, RequestDocsIds body) =>
                Call(r, c => new ResponseDocumentInfo { Documents = service.MarkDocuments(c, body.Ids, delete: true).Select(Details).ToList() }));

            return app;
        }

        private static ResponseJobInfo AddFile(CyvoLorService service, Job job, JobFileType type, RequestProcessSimpleFileInfo body,
            int? pages = null, string? mark = null, bool commit = false)
        {
            service.AddFile(job, type, body, pages, mark);
            if (commit)
                service.Commit(job, rollback: false);
            return Jobs(job);
        }

        private static ResponseJobInfo Jobs(Job job) => new() { Jobs = [Details(job, job.Current)] };

        private static JobDetailsInfo Details(Job job, IEnumerable<Document> documents) => new()
        {
            Id = job.Id,
            DateCreated = job.Created,
            JobStatus = job.Status,
            Attributes = new Dictionary<string, string>(job.Attributes),
            Documents = documents.Select(Details).ToList(),
            JobFiles = job.Files.Concat(job.Attachments).Select(FileInfo).ToList()
        };

        private static JobFileInfo FileInfo(StoredFile file) => new()
        {
            Id = file.Id,
            FileName = file.FileName,
            FileType = file.Type.ToString(),
            TextMark = file.Mark,
            NumberOfPagesPerDocument = file.PagesPerDocument,
            CustomerAttributes = file.Attributes,
            Attachments = file.Attachments.Select(FileInfo).ToList()
        };

        private static DocumentDetailsInfo Details(Document d) => new()
        {
            Id = d.Id,
            AddressInformation = d.Address,
            NumberPagesLogical = d.PageCount,
            NumberPagesPhysical = d.PhysicalPages,
            DocumentFileName = d.Name,
            DocumentStatus = d.Status,
            LastEvent = d.Events[^1].EventCode,
            TimestampLastEvent = d.Events[^1].EventTime,
            ShipmentNumber = d.ShipmentNumber,
            PositionWithinBatch = d.Position,
            TotalNumberOfDocumentsInBatch = d.Total,
            StartPageInDocument = d.FirstPage,
            OriginalInputId = d.File.Id
        };

        private static SimpleJobInfo Simple(Job job) => new()
        {
            CustomerNumber = job.Owner, JobId = job.Id, JobStatus = job.Status, CreatedAt = job.Created, TotalDocumentsCount = job.Current.Count()
        };

        private static SimpleResponseJobInfo SimpleJobs(List<Job> jobs) => new() { Jobs = jobs.Select(Simple).ToList() };

        private static JobInfo Old(Job job) => new()
        {
            Id = job.Id,
            DateCreatedUnix = new DateTimeOffset(job.Created).ToUnixTimeMilliseconds(),
            JobStatus = job.Status,
            Documents = job.Current.Select(d => new DocumentInfo
            {
                Id = d.Id,
                NumberPagesLogical = d.PageCount,
                NumberPagesPhysical = d.PhysicalPages,
                IsDuplex = job.Flag("IsDuplex"),
                IsColor = job.Flag("IsColor"),
                IsTracking = job.Flag("IsTracking"),
                DocumentFileName = d.Name,
                DocumentStatus = d.Status,
                LastEvent = d.Events[^1].EventCode,
                ShipmentType = job.Attributes.GetValueOrDefault("EnvelopeFormat"),
                ShipmentNumber = d.ShipmentNumber,
                TimeStampLastEvent = new DateTimeOffset(d.Events[^1].EventTime).ToUnixTimeMilliseconds(),
                AdressInformation = d.Address
            }).ToList()
        };

        private static FileResponseInfo File(string name, byte[] content)
            => new() { FileName = name, FileContent = Convert.ToBase64String(content), FileSize = content.Length };
    }
}
