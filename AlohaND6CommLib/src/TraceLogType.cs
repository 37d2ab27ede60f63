/*
 * Severity levels numbered 1 to 5, so 0 is unnamed.
 */
namespace AlohaND6CommLib
{
	public enum TraceLogType
	{
		Debug = 1,
		Info,
		Warning,
		Error,
		Fatal
	}
}
