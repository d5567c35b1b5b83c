using System.Collections.Generic;

namespace cyvoLor.External.Rest.Client.Models
{
    /// <summary>
    /// Request single file info.
    /// </summary>
    public class RequestProcessSimpleFileInfo : RequestProcessInfo
    {
        /// <summary>
        /// Attachments starts empty; Document and AddressInformation stay null until set.
        /// </summary>
        public RequestProcessSimpleFileInfo()
        {
            Attachments = new List<FileRequestInfo>();
        }
        /// <summary>
        /// Document to be processed - prior to this flow, it needs to be split into pages
        /// </summary>
        public FileRequestInfo Document { get; set; }
        /// <summary>
        /// Attachments to be appended as page per page after the pages to a document.
        ///  if you append a zip file containing PDF or images, those is unzipped and processed as if it was here - in the attachments collection
        /// </summary>
        public ICollection<FileRequestInfo> Attachments { get; set; }
        /// <summary>
        /// info about address provided from input software with document
        /// </summary>
        public AddressInfo AddressInformation { get; set; }
    }

    /// <summary>
    /// Docs split on fixed page - always contigous number of pages = size- last document will always contain remaining pages - starting from 1
    /// </summary>
    public class RequestProcessSplitOnFixedPageFileInfo : RequestProcessSimpleFileInfo
    {
        /// <summary>
        /// Defaults to 1. The type comment describes splitting into contiguous chunks of this many
        /// pages, with the last chunk holding whatever remains.
        /// </summary>
        public int PageNumber { get; set; } = 1;
    }

    /// <summary>
    /// Document processing with ettachment and special page number division of the main document
    /// </summary>
    public class RequestProcessSplitOnFixedPageWithAttachmentsFileInfo : RequestProcessSplitOnFixedPageFileInfo
    {
        /// <summary>
        /// Sets Attachments to a fresh empty list a second time, after the base constructor already
        /// has; the result is the same empty list.
        /// </summary>
        public RequestProcessSplitOnFixedPageWithAttachmentsFileInfo()
        {
            Attachments = new List<FileRequestInfo>();
        }
    }

    /// <summary>
    /// Docs split on a mark at the end of a doc - some or more words or a pattern - or some special words - underscore- mark at the end of page
    /// </summary>
    public class RequestProcessSplitOnMarkFileInfo : RequestProcessSimpleFileInfo
    {
        /// <summary>
        /// No default, so Mark is null unless set.
        /// </summary>
        public string Mark { get; set; }
    }
    /// <summary>
    /// Document split on mark at the end for a document with appended attached pages - and a document + attachments
    /// </summary>
    public class RequestProcessSplitOnMarkWithAttachmentsFileInfo : RequestProcessSplitOnMarkFileInfo
    {
        /// <summary>
        /// Same repeated initialization of Attachments as in the fixed-page variant.
        /// </summary>
        public RequestProcessSplitOnMarkWithAttachmentsFileInfo()
        {
            Attachments = new List<FileRequestInfo>();
        }
    }
}
