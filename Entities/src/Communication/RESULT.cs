/*
 * Operation outcomes; OK is 0, so default(RESULT) is OK.
 */
namespace Entities.Communication
{
    public enum RESULT
	{
		OK = 0,
		FAILED,
		MEASURING,
		REQUIRES_FIRMWARE_UPGRADE,
		NOT_SUPPORTED
	}
}
