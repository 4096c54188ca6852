/*
 * Declares one asynchronous call that requests storage permissions and resolves to a bool.
 */
using System.Threading.Tasks;
using Xamarin.Essentials;

public interface IPermissionService
{
    Task<bool> RequestStoragePermissions();
}
