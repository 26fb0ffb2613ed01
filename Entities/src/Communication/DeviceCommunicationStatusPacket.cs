/*
 * Settable packet holding an id, the last current and potential, and a database file name.
 */
namespace Entities.Communication;

public class DeviceCommunicationStatusPacket
{
    public int PacketId { get; set; }
    public double LastCurrent { get; set; }
    public double LastPotential { get; set; }
    public string DatabaseFile { get; set; }
}
