/*
 * Adds a local document to a job, choosing one of three upload modes from the request's view
 * state. After a non-blank bearer token is obtained and the path passes FileUploadValidator, the
 * file is read fully and Base64-encoded. It is then wrapped in the request body that matches the
 * mode: a single letter, a serial letter split every fixed number of pages, or a serial letter
 * split at a text mark. The flags are checked in that order, so the first true one wins even if
 * several are set.
 */
using cyvoLor.External.Rest.Client;
using cyvoLor.External.Rest.Client.Models;
using MediatR;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Provider;
using RenneLin.Desktop.Views.Shipment.Modules.Shipment.Validation;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Commands
{
    public sealed class AddDocumentToJobCommandHandler : IRequestHandler<AddDocumentToJobCommand, ResponseJobInfo>
    {
        private readonly IJobProcessingService _jobClient;
        private readonly BearerTokenProvider _tokenProvider;

        public AddDocumentToJobCommandHandler(IJobProcessingService jobClient, BearerTokenProvider tokenProvider)
        {
            _jobClient = jobClient;
            _tokenProvider = tokenProvider;
        }

        public async Task<ResponseJobInfo> Handle(AddDocumentToJobCommand request, CancellationToken cancellationToken)
        {
            var token = await _tokenProvider.GetBearerTokenAsync(cancellationToken);
            if (string.IsNullOrWhiteSpace(token))
            {
                throw new InvalidOperationException("Es konnte kein Authentifizierungs Token angefordert werden.");
            }

            FileUploadValidator.Validate(request.FilePath);

            byte[] fileBytes;
            try
            {
                // IO and permission errors become InvalidOperationException naming the file; any
                // other exception from the read propagates unchanged.
                fileBytes = await File.ReadAllBytesAsync(request.FilePath, cancellationToken);
            }
            catch (IOException ex)
            {
                throw new InvalidOperationException($"Die Datei '{Path.GetFileName(request.FilePath)}' konnte nicht gelesen werden. Moeglicherweise wird sie von einem anderen Programm verwendet.", ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                throw new InvalidOperationException($"Keine Berechtigung, die Datei '{Path.GetFileName(request.FilePath)}' zu lesen.", ex);
            }

            var base64 = Convert.ToBase64String(fileBytes);

            // A blank DocumentName falls back to the path's file name, e.g. a DocumentName of " "
            // with path D:\in\brief.pdf sends brief.pdf.
            var fileName = string.IsNullOrWhiteSpace(request.DocumentName)
                ? Path.GetFileName(request.FilePath)
                : request.DocumentName;

            if (request.ViewState.SingleLetter)
            {
                var body = new RequestProcessSimpleFileInfo()
                {
                    Document = new FileRequestInfo() { FileName = fileName, FileContent = base64 }
                };
                return await _jobClient.AddSingleFileToProcessAsync(token, request.JobId, body, cancellationToken);
            }

            if (request.ViewState.SerialLetterWithPages)
            {
                // SerialLetterPages is passed through unchanged as PageNumber; no range check is
                // done here.
                var body = new RequestProcessSplitOnFixedPageFileInfo()
                {
                    Document = new FileRequestInfo() { FileName = fileName, FileContent = base64 },
                    PageNumber = request.ViewState.SerialLetterPages
                };
                return await _jobClient.AddSplitOnFixedPageFileToProcessAsync(token, request.JobId, body, cancellationToken);
            }

            if (request.ViewState.SerialLetterWithWords)
            {
                // SerialLetterWords is passed through unchanged as the Mark at which the document
                // is split.
                var body = new RequestProcessSplitOnMarkFileInfo()
                {
                    Document = new FileRequestInfo() { FileName = fileName, FileContent = base64 },
                    Mark = request.ViewState.SerialLetterWords
                };
                return await _jobClient.AddSplitOnMarkFileToProcessAsync(token, request.JobId, body, cancellationToken);
            }

            // Reached only when all three mode flags are false; in that case nothing is uploaded.
            throw new InvalidOperationException("Es konnte kein Verarbeitungsmodus bestimmt werden.");
        }
    }
}
