/*
 * Enumerates four job file kinds, mirroring the four kinds of Add method.
 */
namespace cyvoLor.External.Rest.Client.Models;

public enum JobFileType
{
    SingleFile,
    Attachment,
    SplitOnMark,
    SplitOnFixedPage
}
