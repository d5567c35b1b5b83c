/*
 * Messenger message signalling that a job was distributed; its value is always true.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace RenneLin.Desktop.Views.Shipment.Modules.Shipment.Messages
{
    public sealed class JobDistributedMessage : ValueChangedMessage<bool>
    {
        public JobDistributedMessage() : base(true)
        {
        }
    }
}
