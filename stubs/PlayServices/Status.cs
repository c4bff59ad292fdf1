// Stand-in for Google Play services' Status (Com.Google.Android.Gms.Common.Api), which only
// Result.getStatus() names.
namespace Com.Google.Android.Gms.Common.Api
{
	public class Status
	{
	}
}
