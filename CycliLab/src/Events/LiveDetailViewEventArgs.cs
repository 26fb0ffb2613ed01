/*
 * Event data naming a live channel view; without a channel ID, the serial number serves as one.
 */
using System;

namespace CycliLab.Events;
internal class LiveDetailViewEventArgs : EventArgs
{
    public LiveDetailViewEventArgs(string serialNumber, string channelId = null)
    {
        SerialNumber = serialNumber;
        ChannelID = channelId ?? serialNumber;
    }

    public string SerialNumber { get; set; }

    public string ChannelID { get; set; }
}
