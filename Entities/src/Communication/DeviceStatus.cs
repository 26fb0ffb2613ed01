/*
 * Settable connection state plus measuring, service and batch-mode flags; a new instance is
 * DISCONNECTED with every flag false.
 */
namespace Entities.Communication
{
    public class DeviceStatus
    {
        public ConnectionStatus ConnectionStatus { get; set; }
        public bool IsMeasuring { get; set; }
        public bool IsService { get; set; }
        public bool IsBatchMode { get; set; }
    }
}
