/*
 * Event data pairing a level with a Guid; both stay settable after construction.
 */
using System;

namespace CycliLab.Events;

internal class ElementChangeEventArgs : EventArgs
{
    public ElementChangeEventArgs(int level, Guid guid)
    {
        Level = level;
        Guid = guid;
    }

    public int Level { get; set; }

    public Guid Guid { get; set; }
}
