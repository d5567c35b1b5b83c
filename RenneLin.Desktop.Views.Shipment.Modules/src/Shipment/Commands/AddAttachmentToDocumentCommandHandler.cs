/*
 * Uploads a local file as an attachment to an existing file inside a job. The handler first gets a
 * bearer token, then checks the path with FileUploadValidator. It reads the whole file into
 * memory, Base64-encodes it and posts it with the job and file ids through IJobProcessingService.
 * The token must be non-blank before any file work starts. IO and permission failures while
 * reading are rethrown as InvalidOperationException, carrying a German user message and the
 * original exception.
 */
using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;
using MediatR;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Validation;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands
{
    public sealed class AddAttachmentToDocumentCommandHandler : IRequestHandler<AddAttachmentToDocumentCommand, ResponseJobInfo>
    {
        private readonly IJobProcessingService _jobClient;
        private readonly BearerTokenProvider _tokenProvider;

        public AddAttachmentToDocumentCommandHandler(IJobProcessingService jobClient, BearerTokenProvider tokenProvider)
        {
            _jobClient = jobClient;
            _tokenProvider = tokenProvider;
        }

        public async Task<ResponseJobInfo> Handle(AddAttachmentToDocumentCommand request, CancellationToken cancellationToken)
        {
            var token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);
            // A null, empty or whitespace token aborts the request before the file is validated or
            // read.
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
            }

            FileUploadValidator.Validate(request.AttachmentPath);

            byte[] fileBytes;
            try
            {
                // The whole file is loaded at once, so memory grows with file size, and Base64
                // then adds about a third (every 3 bytes become 4 characters).
                fileBytes = await File.ReadAllBytesAsync(request.AttachmentPath, cancellationToken);
            }
            catch (IOException ex)
            {
                throw new InvalidOperationException($"Die Datei '{Path.GetFileName(request.AttachmentPath)}' konnte nicht gelesen werden. Moeglicherweise wird sie von einem anderen Programm verwendet.", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new InvalidOperationException($"Keine Berechtigung, die Datei '{Path.GetFileName(request.AttachmentPath)}' zu lesen.", ex);
            }
            var base64 = Convert.ToBase64String(fileBytes);

            // Only the last path segment is sent, e.g. C:\docs\a.pdf becomes a.pdf, so the local
            // folder never reaches the service.
            var fileName = Path.GetFileName(request.AttachmentPath);

            var body = new RequestSimpleFileInfo()
            {
                Document = new FileRequestInfo() { FileName = fileName, FileContent = base64 }
            };

            return await _jobClient.AddAtachmentFileToProcessAndFileAsync(token, request.JobId, request.FileId, body, cancellationToken);
        }
    }
}
