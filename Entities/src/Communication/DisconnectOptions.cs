/*
 * Choices for a disconnect; ABORT is 0 and therefore the default.
 */
namespace Entities.Communication;

public enum DisconnectOptions
{
    ABORT,
    CONTINUE,
    TERMINATE,
}
