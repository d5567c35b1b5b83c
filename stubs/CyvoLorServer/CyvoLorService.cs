// Stand-in of the cyvoLor REST service (stubs/CyvoLorServer), written from the calls of the clients of cyvoLor.External.Rest.Client:
// the service's state, held in memory — customers and their passwords from the configuration, issued
// tokens, jobs with their files, documents and states, and the rules that move them on.
using System.Security.Cryptography;
using System.Text;
using cyvoLor.External.Rest.Client.Models;

namespace CyvoLorServer;

/// <summary>A refused call: the HTTP status and the message the service answers with.</summary>
internal sealed class StubException(int status, string message) : Exception(message)
{
    public int Status { get; } = status;
}

internal sealed class Customer
{
    public CustomerDetails Details = new();
    public string Password = "";
    public bool IsAdmin;
    public bool IsLocked;
    public CustomerMonthLimit? Limit;
}

/// <summary>An uploaded letter file or attachment.</summary>
internal sealed class StoredFile
{
    public long Id;
    public string FileName = "";
    public JobFileType Type;
    public PdfFile Content = null!;
    public int? PagesPerDocument;
    public string? Mark;
    public AddressInfo? Address;
    public Dictionary<string, string>? Attributes;
    public List<StoredFile> Attachments = [];
}

internal sealed class Job
{
    public long Id;
    public string Owner = "";
    public DateTime Created = DateTime.Now;
    public string Status = "UNPROCESSED";
    public DateTime Since = DateTime.UtcNow;
    public Dictionary<string, string> Attributes = [];
    public List<StoredFile> Files = [];
    public List<StoredFile> Attachments = [];
    public List<Document> Documents = [];
    public IEnumerable<Document> Current => Documents.Where(d => d.Status != "USER_DELETED");
    public bool Flag(string key) => Attributes.TryGetValue(key, out var value) && value == "true";
}

/// <summary>One letter cut out of a file: its pages, recipient, state and events.</summary>
internal sealed class Document
{
    public long Id;
    public Job Job = null!;
    public StoredFile File = null!;
    public int FirstPage, PageCount, Position, Total;
    public string Status = "";
    public AddressDocumentInfo? Address;
    public string? ShipmentNumber;
    public List<DocEvent> Events = [];
    public IEnumerable<StoredFile> Attachments => File.Attachments.Concat(Job.Attachments);
    public int PhysicalPages => PageCount + Attachments.Sum(a => a.Content.PageCount);
    public string Name => Total == 1 ? File.FileName : $"{Path.GetFileNameWithoutExtension(File.FileName)}_{Position}.pdf";
}

internal sealed class CyvoLorService
{
    public const string Warning = "WARNING_USER_INTERACTION_REQUIRED";
    private static readonly string[] Editable = ["UNPROCESSED", "ROLLEDBACK"];
    private static readonly string[] AwaitingUser = ["USER_WAIT_FOR_SHOPPING", "USER_CONFIRMATION_REQUESTED", "PREPARED_FOR_USER_CONFIRMATION_REQUESTED"];
    private static readonly string[] Distributed = ["DISTRIBUTION_COMPLETED", "SENT_NOTIFICATION", "BILLING_COMPLETED", "JOB_COMPLETED"];

    private readonly object _lock = new();
    private readonly Dictionary<string, Customer> _customers = new();
    private readonly Dictionary<string, (string Customer, DateTime Expires)> _tokens = new();
    private readonly Dictionary<long, Job> _jobs = new();
    private readonly Dictionary<long, Document> _documents = new();
    private readonly TimeSpan _step;
    private readonly TimeSpan _tokenLifetime;
    private readonly ILogger _logger;
    private long _nextCustomerId = 1, _nextJobId = 1000, _nextFileId = 1, _nextDocumentId = 1;

    public CyvoLorService(IConfiguration configuration, ILogger logger)
    {
        _logger = logger;
        _step = TimeSpan.FromMilliseconds(configuration.GetValue("Processing:StepMilliseconds", 1000));
        _tokenLifetime = TimeSpan.FromMinutes(configuration.GetValue("Tokens:LifetimeMinutes", 60));
        foreach (var entry in configuration.GetSection("Customers").GetChildren())
        {
            var number = entry["CustomerNumber"] ?? throw new InvalidOperationException("Customers: CustomerNumber fehlt.");
            _customers[number] = new Customer
            {
                Details = new CustomerDetails { Id = _nextCustomerId++, CustomerNumber = number, Name = entry["Name"], JobReceiptEmail = entry["Email"] },
                Password = entry["Password"] ?? "",
                IsAdmin = entry.GetValue("IsAdmin", false)
            };
        }
    }

    public T Locked<T>(Func<T> action)
    {
        lock (_lock)
            return action();
    }

    #region Tokens

    /// <summary>Checks Basic credentials against the configured customers and issues a random token.</summary>
    public string IssueToken(string? authorization)
    {
        var credentials = authorization is { } header && header.StartsWith("Basic ") ? TryDecode(header[6..]) : null;
        var separator = credentials?.IndexOf(':') ?? -1;
        if (separator < 0 || !_customers.TryGetValue(credentials![..separator], out var customer)
            || customer.Details.IsDeleted || customer.IsLocked || customer.Password != credentials[(separator + 1)..])
            throw new StubException(401, "Kundennummer oder Passwort ist falsch.");
        return NewToken(customer);
    }

    /// <summary>An administrator's token buys a token for another customer.</summary>
    public string IssueExternalToken(string? authorization, string customerNumber)
    {
        if (!Caller(authorization).IsAdmin)
            throw new StubException(403, "Nur Administratoren dürfen Kunden-Token erzeugen.");
        return NewToken(FindCustomer(customerNumber));
    }

    public bool IsValid(string? token) => token != null && _tokens.TryGetValue(token, out var entry) && entry.Expires > DateTime.UtcNow;

    /// <summary>The customer behind a "Bearer" header; 401 for a missing, unknown or expired token.</summary>
    public Customer Caller(string? authorization)
    {
        var token = authorization is { } header && header.StartsWith("Bearer ") ? header[7..].Trim() : null;
        if (!IsValid(token) || !_customers.TryGetValue(_tokens[token!].Customer, out var customer) || customer.Details.IsDeleted)
            throw new StubException(401, "Das Token ist ungültig oder abgelaufen.");
        return customer;
    }

    private string NewToken(Customer customer)
    {
        var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
        _tokens[token] = (customer.Details.CustomerNumber, DateTime.UtcNow + _tokenLifetime);
        return token;
    }

    private static string? TryDecode(string base64)
    {
        try { return Encoding.UTF8.GetString(Convert.FromBase64String(base64)); }
        catch (FormatException) { return null; }
    }

    #endregion

    #region Customers

    public Customer FindCustomer(string number)
        => _customers.TryGetValue(number, out var customer) ? customer : throw new StubException(404, $"Kunde {number} nicht gefunden.");

    /// <summary>A customer reads and changes its own record; everything else needs an administrator.</summary>
    public Customer Access(Customer caller, string number, bool adminOnly = false)
    {
        if (!caller.IsAdmin && (adminOnly || number != caller.Details.CustomerNumber))
            throw new StubException(403, "Keine Berechtigung für diesen Kunden.");
        return FindCustomer(number);
    }

    public List<CustomerDetails> Customers(Customer caller)
        => caller.IsAdmin ? _customers.Values.Select(c => c.Details).ToList() : [caller.Details];

    public CustomerDetails CreateCustomer(Customer caller, CustomerDetails details)
    {
        if (!caller.IsAdmin)
            throw new StubException(403, "Nur Administratoren dürfen Kunden anlegen.");
        var number = string.IsNullOrWhiteSpace(details.CustomerNumber)
            ? (_customers.Keys.Select(k => long.TryParse(k, out var n) ? n : 0).DefaultIfEmpty(10000).Max() + 1).ToString()
            : details.CustomerNumber;
        if (_customers.ContainsKey(number))
            throw new StubException(409, $"Kunde {number} existiert bereits.");
        details.CustomerNumber = number;
        details.Id = _nextCustomerId++;
        details.IsDeleted = false;
        // Until the customer is activated with a password reset, nobody knows its password.
        _customers[number] = new Customer { Details = details, Password = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)) };
        return details;
    }

    public CustomerDetails UpdateCustomer(Customer caller, string number, CustomerDetails details)
    {
        var customer = Access(caller, number);
        details.CustomerNumber = number;
        details.Id = customer.Details.Id;
        details.IsDeleted = customer.Details.IsDeleted;
        return customer.Details = details;
    }

    public CustomerDetails DeleteCustomer(Customer caller, string number)
    {
        var customer = Access(caller, number, adminOnly: true);
        customer.Details.IsDeleted = true;
        return customer.Details;
    }

    public CustomerLimitShortResponse Activate(Customer caller, string number, CustomerActivateParams parameters)
    {
        var customer = Access(caller, number, adminOnly: true);
        customer.IsLocked = parameters.IsLocked;
        if (parameters.ResetPassword)
        {
            customer.Password = Convert.ToBase64String(RandomNumberGenerator.GetBytes(9));
            // Stands in for the mail with the credentials that the real service sends.
            _logger.LogInformation("Zugangsdaten für Kunde {CustomerNumber}: Passwort {Password}", number, customer.Password);
        }
        return new CustomerLimitShortResponse { CustomerNumber = number, Message = parameters.IsLocked ? "Kunde gesperrt." : "Kunde aktiviert." };
    }

    #endregion

    #region Jobs

    public Job CreateJob(Customer caller, Dictionary<string, string>? attributes)
    {
        var job = new Job { Owner = caller.Details.CustomerNumber };
        SetAttributes(job, attributes);
        job.Id = _nextJobId++;
        return _jobs[job.Id] = job;
    }

    /// <summary>A job of the caller (an administrator sees all), moved on to the state its time has reached.</summary>
    public Job GetJob(Customer caller, long id)
    {
        if (!_jobs.TryGetValue(id, out var job) || (!caller.IsAdmin && job.Owner != caller.Details.CustomerNumber))
            throw new StubException(404, $"Job {id} nicht gefunden.");
        Advance(job);
        return job;
    }

    public List<Job> GetJobs(Customer caller, IEnumerable<long>? ids)
        => ids?.Select(id => GetJob(caller, id)).ToList() ?? throw new StubException(400, "Ids fehlen.");

    /// <summary>Sets the given attributes; the flags take "true"/"false", the envelope "C4" or "DL".</summary>
    public void SetAttributes(Job job, Dictionary<string, string>? attributes)
    {
        foreach (var (key, value) in attributes ?? [])
        {
            var valid = key switch
            {
                "IsDuplex" or "IsColor" or "IsTracking" => value is "true" or "false",
                "EnvelopeFormat" => value is "C4" or "DL",
                _ => value != null
            };
            if (!valid)
                throw new StubException(400, $"Ungültiger Wert '{value}' für das Attribut {key}.");
        }
        foreach (var (key, value) in attributes ?? [])
            job.Attributes[key] = value;
    }

    public void ChangeAttributes(Job job, Dictionary<string, string>? attributes)
    {
        Require(job, ["UNPROCESSED", .. AwaitingUser]);
        SetAttributes(job, attributes);
    }

    public StoredFile AddFile(Job job, JobFileType type, RequestProcessSimpleFileInfo request, int? pages = null, string? mark = null)
    {
        Require(job, Editable);
        if (type == JobFileType.SplitOnFixedPage && pages < 1)
            throw new StubException(400, "PageNumber muss mindestens 1 sein.");
        if (type == JobFileType.SplitOnMark && string.IsNullOrWhiteSpace(mark))
            throw new StubException(400, "Mark darf nicht leer sein.");
        if (request.AddressInformation is { IsValid: false })
            throw new StubException(400, "Die Adresse braucht Straße, PLZ und Ort.");
        var file = Upload(request.Document, type);
        file.PagesPerDocument = pages;
        file.Mark = mark;
        file.Address = request.AddressInformation is { IsEmpty: false } address ? address : null;
        file.Attributes = request.Attributes;
        file.Attachments.AddRange((request.Attachments ?? []).Select(a => Upload(a, JobFileType.Attachment)));
        job.Files.Add(file);
        return file;
    }

    public void AddAttachment(Job job, long? fileId, RequestSimpleFileInfo request)
    {
        Require(job, Editable);
        var target = fileId is { } id ? FindFile(job, id).Attachments : job.Attachments;
        target.Add(Upload(request?.Document, JobFileType.Attachment));
    }

    public void DeleteFile(Job job, long fileId)
    {
        Require(job, Editable);
        var file = FindFile(job, fileId);
        foreach (var list in job.Files.Select(f => f.Attachments).Append(job.Files).Append(job.Attachments).ToList())
            list.Remove(file);
    }

    /// <summary>Commit starts the processing; a rollback drops the documents made so far.</summary>
    public void Commit(Job job, bool rollback)
    {
        if (rollback)
        {
            Require(job, ["COMITTED", "PROCESSING_DOCUMENTS_PREPARE", "COMPLETED_DOCUMENTS_PREPARE", "PROCESSING_DOCUMENTS_PROCESS",
                "COMPLETED_DOCUMENTS_PROCESS", "DOCUMENTS_MERGED", .. AwaitingUser]);
            job.Documents.ForEach(d => _documents.Remove(d.Id));
            job.Documents.Clear();
            Enter(job, "ROLLEDBACK", DateTime.UtcNow);
            return;
        }
        Require(job, Editable);
        if (job.Files.Count == 0)
            throw new StubException(409, "Der Job enthält keine Dateien.");
        Enter(job, "COMITTED", DateTime.UtcNow);
    }

    public void DeleteJob(Job job)
    {
        if (Distributed.Contains(job.Status))
            throw new StubException(409, $"Job {job.Id} ist bereits verteilt und kann nicht gelöscht werden.");
        Enter(job, "USER_DELETED", DateTime.UtcNow);
    }

    /// <summary>Moves the listed jobs that are in one of <paramref name="from"/> to <paramref name="to"/>; only those are answered.</summary>
    public List<Job> Move(List<Job> jobs, string[] from, string to)
    {
        var moved = jobs.Where(j => from.Contains(j.Status)).ToList();
        moved.ForEach(j => Enter(j, to, DateTime.UtcNow));
        return moved;
    }

    public List<Job> ChangeOwner(Customer caller, RequestJobIdsChangeOwner request)
    {
        var newOwner = FindCustomer(request.NewCustomerNumber ?? "");
        var moved = GetJobs(caller, request.JobIds).Where(j => j.Owner == request.OldCustomerNumber).ToList();
        moved.ForEach(j => j.Owner = newOwner.Details.CustomerNumber);
        return moved;
    }

    /// <summary>Jobs of the caller filtered by customer, creation date and status, newest first.</summary>
    public List<Job> Search(Customer caller, BaseSearchClass request, ICollection<string>? statuses)
    {
        var jobs = _jobs.Values.Where(j => caller.IsAdmin || j.Owner == caller.Details.CustomerNumber).ToList();
        jobs.ForEach(Advance);
        return jobs
            .Where(j => string.IsNullOrEmpty(request.CustomerNumber) || j.Owner == request.CustomerNumber)
            .Where(j => (request.DateFrom == default || j.Created >= Local(request.DateFrom)) && (request.DateTo == default || j.Created <= Local(request.DateTo)))
            .Where(j => statuses is not { Count: > 0 } || statuses.Contains(j.Status))
            .OrderByDescending(j => j.Created)
            .ToList();
    }

    public static IEnumerable<T> Page<T>(IEnumerable<T> items, PagingParams? paging)
    {
        var size = paging?.PageSize > 0 ? paging.PageSize : 200;
        return items.Skip((Math.Max(paging?.PageNumber ?? 1, 1) - 1) * size).Take(size);
    }

    #endregion

    #region Documents

    public Document GetDocument(Customer caller, long id)
    {
        if (!_documents.TryGetValue(id, out var document))
            throw new StubException(404, $"Dokument {id} nicht gefunden.");
        GetJob(caller, document.Job.Id);
        return document;
    }

    /// <summary>Documents of the caller filtered like jobs and by state, event, file name and tracking.</summary>
    public List<Document> SearchDocuments(Customer caller, RequestDocInfo request)
        => Search(caller, request, null).SelectMany(j => j.Current)
            .Where(d => request.DocumentStatus is not { Count: > 0 } || request.DocumentStatus.Contains(d.Status))
            .Where(d => string.IsNullOrEmpty(request.DocumentEvent) || d.Events.Any(e => e.EventCode == request.DocumentEvent))
            .Where(d => string.IsNullOrEmpty(request.DocumentFileName) || d.Name.Contains(request.DocumentFileName, StringComparison.OrdinalIgnoreCase))
            .Where(d => request.IsTracking == null || d.Job.Flag("IsTracking") == request.IsTracking)
            .ToList();

    /// <summary>
    /// Confirms (ignores the warning of) or deletes documents while their job waits for the user; a job
    /// whose last document is deleted is deleted too. Answers the remaining documents of the jobs.
    /// </summary>
    public List<Document> MarkDocuments(Customer caller, ICollection<long>? ids, bool delete)
    {
        if (ids is not { Count: > 0 })
            throw new StubException(400, "Ids fehlen.");
        var documents = ids.Select(id => GetDocument(caller, id)).ToList();
        var jobs = documents.Select(d => d.Job).Distinct().ToList();
        jobs.ForEach(j => Require(j, AwaitingUser));
        foreach (var document in documents)
        {
            if (delete)
                SetStatus(document, "USER_DELETED", "DOCUMENT_USER_DELETED");
            else if (document.Status == Warning)
                SetStatus(document, "PROCESSED", "DOCUMENT_USER_IGNORED");
        }
        jobs.Where(j => !j.Current.Any()).ToList().ForEach(j => Enter(j, "USER_DELETED", DateTime.UtcNow));
        return jobs.SelectMany(j => j.Current).ToList();
    }

    public string Postage(Document document)
        => $"Entgelt bezahlt - {(document.Job.Flag("IsTracking") ? "Einschreiben" : "Standardbrief")} " +
           $"{document.Job.Attributes.GetValueOrDefault("EnvelopeFormat", "DL")} {document.ShipmentNumber}".TrimEnd();

    #endregion

    #region States

    /// <summary>Applies every step whose time has passed, so a polling client sees the progression.</summary>
    private void Advance(Job job)
    {
        for (var next = Next(job); next != null && DateTime.UtcNow - job.Since >= _step; next = Next(job))
            Enter(job, next, job.Since + _step);
    }

    private static string? Next(Job job) => job.Status switch
    {
        "COMITTED" => "PROCESSING_DOCUMENTS_PREPARE",
        "PROCESSING_DOCUMENTS_PREPARE" => "COMPLETED_DOCUMENTS_PREPARE",
        "COMPLETED_DOCUMENTS_PREPARE" => "PROCESSING_DOCUMENTS_PROCESS",
        "PROCESSING_DOCUMENTS_PROCESS" => "COMPLETED_DOCUMENTS_PROCESS",
        "COMPLETED_DOCUMENTS_PROCESS" => "DOCUMENTS_MERGED",
        "DOCUMENTS_MERGED" => "USER_WAIT_FOR_SHOPPING",
        "DISTRIBUTION_READY_FOR" => "DISTRIBUTION_COMPLETED",
        "DISTRIBUTION_COMPLETED" => job.Attributes.ContainsKey("NotificationMail") ? "SENT_NOTIFICATION" : "BILLING_COMPLETED",
        "SENT_NOTIFICATION" => "BILLING_COMPLETED",
        _ => null
    };

    public void Enter(Job job, string status, DateTime since)
    {
        job.Status = status;
        job.Since = since;
        if (status == "COMPLETED_DOCUMENTS_PREPARE")
        {
            job.Files.ForEach(f => Split(job, f));
        }
        else if (status == "USER_WAIT_FOR_SHOPPING")
        {
            // A letter whose recipient cannot be read needs the user's look before it is sent.
            foreach (var document in job.Current.Where(d => d.Status == "QUEUED"))
            {
                document.Address ??= PdfWork.FindAddress(document.File.Content.PageLines[document.FirstPage - 1]);
                SetStatus(document, document.Address == null ? Warning : "PROCESSED",
                    document.Address == null ? "DOCUMENT_ADDRESS_NOT_FOUND" : "DOCUMENT_PROCESSED");
            }
        }
        else if (status == "DISTRIBUTION_COMPLETED")
        {
            foreach (var document in job.Current)
            {
                document.ShipmentNumber = job.Flag("IsTracking") ? $"RR{RandomNumberGenerator.GetInt32(100_000_000, 999_999_999)}DE" : null;
                SetStatus(document, "SENT", "DOCUMENT_SENT");
            }
        }
    }

    /// <summary>Cuts a file into letters: one per file, every N pages, or at each page with the mark; a DOCX stays one letter.</summary>
    private void Split(Job job, StoredFile file)
    {
        var starts = file.Content.FromDocx || file.Type == JobFileType.SingleFile ? new List<int> { 1 }
            : file.Type == JobFileType.SplitOnFixedPage ? PdfWork.SplitEvery(file.Content.PageCount, file.PagesPerDocument!.Value)
            : PdfWork.SplitAtMark(file.Content, file.Mark!);
        for (var i = 0; i < starts.Count; i++)
        {
            var end = i + 1 < starts.Count ? starts[i + 1] : file.Content.PageCount + 1;
            var document = new Document
            {
                Id = _nextDocumentId++, Job = job, File = file, FirstPage = starts[i], PageCount = end - starts[i],
                Position = i + 1, Total = starts.Count,
                Address = file.Address is { } a ? new AddressDocumentInfo
                {
                    ExtractedTextFromDocument = $"{a.Street} {a.HouseNumber}\n{a.Zip} {a.City}".Trim(),
                    Street = a.Street, HouseNumber = a.HouseNumber, Zip = a.Zip, City = a.City, Country = a.Country
                } : null
            };
            SetStatus(document, "QUEUED", "DOCUMENT_CREATED");
            job.Documents.Add(_documents[document.Id] = document);
        }
    }

    private static void SetStatus(Document document, string status, string eventCode)
    {
        document.Status = status;
        document.Events.Add(new DocEvent { EventCode = eventCode, EventTime = DateTime.Now });
    }

    private static void Require(Job job, string[] states)
    {
        if (!states.Contains(job.Status))
            throw new StubException(409, $"Job {job.Id} ist im Status {job.Status}; das ist hier nicht möglich.");
    }

    private StoredFile Upload(FileRequestInfo? document, JobFileType type)
    {
        if (string.IsNullOrWhiteSpace(document?.FileName) || string.IsNullOrEmpty(document.FileContent))
            throw new StubException(400, "Dateiname und Dateiinhalt sind nötig.");
        byte[] content;
        try { content = Convert.FromBase64String(document.FileContent); }
        catch (FormatException) { throw new StubException(400, "Der Dateiinhalt ist kein gültiges Base64."); }
        return new StoredFile { Id = _nextFileId++, FileName = document.FileName, Type = type, Content = PdfWork.Load(content) };
    }

    private static StoredFile FindFile(Job job, long id)
        => job.Files.Concat(job.Attachments).Concat(job.Files.SelectMany(f => f.Attachments)).FirstOrDefault(f => f.Id == id)
           ?? throw new StubException(404, $"Datei {id} nicht gefunden.");

    private static DateTime Local(DateTime value) => value.Kind == DateTimeKind.Utc ? value.ToLocalTime() : value;

    #endregion
}
