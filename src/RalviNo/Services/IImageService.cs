/*
 * Declares async screenshot capture to bytes, saving bytes to the gallery, a gallery refresh, and
 * sharing a file by MIME type.
 */
using System.Threading.Tasks;

namespace RalviNo.Services
{
    public interface IImageService
    {
        Task<byte[]> CaptureScreenshotAsync();

        Task AtualizaGaleria();

        Task SaveImageToGallery(byte[] imageData, string filename);

        Task ShareImage(string filePath, string mimeType);
    }
}
