/*
 * Plain settable property bag for a DataSecure's report: model and version texts, boot device, a
 * date-time held as a string, option bits as an integer, uptime, load averages, memory, storage
 * and SD card sizes, and log file count. It has no logic or validation, and the storage figures
 * are long while memory is int.
 */
namespace Entities.Communication;

public class DataSecureInfo
{
    public string Model { get; set; }
    public string VersionHw { get; set; }
    public string VersionApp { get; set; }
    public string VersionUBoot { get; set; }
    public string VersionKernel { get; set; }
    public string BootDevice { get; set; }
    public string DateTime { get; set; }
    public int Options { get; set; }
    public int Uptime { get; set; }
    public int LoadAverage_1min { get; set; }
    public int LoadAverage_5min { get; set; }
    public int LoadAverage_15min { get; set; }
    public int MemoryTotal { get; set; }
    public int MemoryAvailable { get; set; }
    public long StorageTotal { get; set; }
    public long StorageAvailable { get; set; }
    public long SDCardCapacity { get; set; }
    public int LogfileCount { get; set; }
}
