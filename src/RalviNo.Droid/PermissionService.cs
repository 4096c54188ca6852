/*
 * Asks for WRITE_EXTERNAL_STORAGE and turns Android's callback into an awaitable task. If the
 * permission is already held, the task is true at once. Otherwise the static source is completed
 * by MainActivity.OnRequestPermissionsResult, with true only when the first result is Granted.
 */
using System.Threading.Tasks;
using Android;
using Android.Content.PM;
using Xamarin.Forms;

[assembly: Dependency(typeof(RalviNo.Droid.PermissionService))]
namespace RalviNo.Droid
{
    public class PermissionService : IPermissionService
    {
        /// <summary>
        /// The request on the way; MainActivity's OnRequestPermissionsResult completes it.
        /// </summary>
        internal static TaskCompletionSource<bool> pedido;

        public Task<bool> RequestStoragePermissions()
        {
            var activity = MainActivity.Instance;
            if (activity.CheckSelfPermission(Manifest.Permission.WriteExternalStorage) == Permission.Granted)
                return Task.FromResult(true);

            // Each request makes a fresh source, so the task returned belongs to this request
            // alone.
            pedido = new TaskCompletionSource<bool>();
            activity.RequestPermissions(new[] { Manifest.Permission.WriteExternalStorage }, 0);
            return pedido.Task;
        }
    }
}
