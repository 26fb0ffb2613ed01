/*
 * Connection states; DISCONNECTED is 0, so it is the default value.
 */
namespace Entities.Communication;

public enum ConnectionStatus
{
	DISCONNECTED = 0,
    CONNECTED,
    TERMINATED,
}
