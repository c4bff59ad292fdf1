/*
 * Declares a result contract in Com.Google.Android.Gms.Common.Api that exposes a Status.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface Result
	{
		Status getStatus();
	}
}
