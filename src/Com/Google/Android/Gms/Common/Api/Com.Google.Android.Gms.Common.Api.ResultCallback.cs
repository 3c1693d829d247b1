/*
 * Declares a callback interface that receives a typed Result.
 */
namespace Com.Google.Android.Gms.Common.Api
{
	public interface ResultCallback<R> where R : global::Com.Google.Android.Gms.Common.Api.Result {

		void onResult (R result);

	}
}
