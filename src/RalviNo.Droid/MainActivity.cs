using Android.App;
using Android.Content.PM;
using Android.OS;

namespace RalviNo.Droid
{
    [Activity(Label = "RalviNo", MainLauncher = true)]
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        /// <summary>
        /// The running activity, for the services that need one to ask or start something.
        /// </summary>
        public static MainActivity Instance { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Instance = this;

            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }

        /// <summary>
        /// Answers the storage request that PermissionService made.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            PermissionService.pedido?.TrySetResult(grantResults.Length > 0 && grantResults[0] == Permission.Granted);
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }
    }
}
