/*
 * Names three outcomes of showing an ad, numbered 0 to 2.
 */
namespace FlightKit
{
	public enum AdShowResult
	{
		Finished = 0,
		Skipped = 1,
		Failed = 2
	}
}
