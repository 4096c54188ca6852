/*
 * Captures, saves and shares images on Android; the assembly attribute registers the class with
 * DependencyService, so shared code reaches it as IImageService. SaveImageToGallery writes the
 * bytes into a RalviNo folder under public Pictures storage and records the path. AtualizaGaleria
 * must come after a save, because it scans only that recorded path. Saving, scanning and sharing
 * run synchronously and return finished tasks.
 */
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using Android.Media;
using Plugin.Screenshot;
using RalviNo.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(RalviNo.Droid.ImageService))]
namespace RalviNo.Droid
{
    public class ImageService : IImageService
    {
        /// <summary>
        /// The file SaveImageToGallery wrote last, which AtualizaGaleria hands to the media scanner.
        /// </summary>
        private string caminhoSalvo;

        public Task<byte[]> CaptureScreenshotAsync()
        {
            return CrossScreenshot.Current.CaptureAsync();
        }

        public Task SaveImageToGallery(byte[] imageData, string filename)
        {
            var pictures = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryPictures);
            var pasta = Path.Combine(pictures.AbsolutePath, "RalviNo");
            // CreateDirectory does nothing when the folder exists, so every save reuses the same
            // folder.
            Directory.CreateDirectory(pasta);
            caminhoSalvo = Path.Combine(pasta, filename);
            // A file with the same name is overwritten.
            File.WriteAllBytes(caminhoSalvo, imageData);
            return Task.CompletedTask;
        }

        public Task AtualizaGaleria()
        {
            MediaScannerConnection.ScanFile(MainActivity.Instance, new[] { caminhoSalvo }, null, null);
            return Task.CompletedTask;
        }

        public Task ShareImage(string filePath, string mimeType)
        {
            var intent = new Intent(Intent.ActionSend);
            intent.SetType(mimeType);
            intent.PutExtra(Intent.ExtraStream, Android.Net.Uri.FromFile(new Java.IO.File(filePath)));
            // The chooser makes the user pick a target app every time.
            MainActivity.Instance.StartActivity(Intent.CreateChooser(intent, "Compartilhar"));
            return Task.CompletedTask;
        }
    }
}
