/*
 * Declares an exception with no message or data, meant for failures while saving a layout.
 */
using System;

namespace CycliLab.Exceptions
{
#nullable disable
    internal class SaveLayoutException : Exception
    {
        public SaveLayoutException()
        { }
    }
}
