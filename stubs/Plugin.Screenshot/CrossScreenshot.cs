// Stand-in for Xam.Plugin.Screenshot: there are no pixels here, so CaptureAsync draws the page on
// show as UTF-8 text. One line each: the page's class and its background colour (hex) or background
// image, then every visible view in tree order: a Label as its text, an Entry as
// `Placeholder: Text`, a Button as `[Text]`, an Image as `(image Source)`, any other view as
// `(TypeName)`; a Label's or Entry's text colour follows its text.
using System;
using System.Text;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Plugin.Screenshot
{
    public static class CrossScreenshot
    {
        public static Screenshot Current { get; } = new Screenshot();
    }

    public class Screenshot
    {
        public Task<byte[]> CaptureAsync()
        {
            var page = Application.Current.MainPage;
            var text = new StringBuilder(page.GetType().Name);
            if (page.BackgroundImageSource is FileImageSource image)
                text.Append(" (image " + image.File + ")");
            else
                text.Append(Hex(page.BackgroundColor));
            text.AppendLine();
            Draw(page, text);
            return Task.FromResult(Encoding.UTF8.GetBytes(text.ToString()));
        }

        private static void Draw(Element parent, StringBuilder text)
        {
            foreach (var child in parent.LogicalChildren)
            {
                if (!(child is View view) || !view.IsVisible)
                    continue;
                switch (view)
                {
                    case Label label:
                        text.Append(label.Text + Hex(label.TextColor));
                        break;
                    case Entry entry:
                        text.Append(entry.Placeholder + ": " + entry.Text + Hex(entry.TextColor));
                        break;
                    case Button button:
                        text.Append("[" + button.Text + "]");
                        break;
                    case Image picture:
                        text.Append("(image " + (picture.Source as FileImageSource)?.File + ")");
                        break;
                    default:
                        text.Append("(" + view.GetType().Name + ")");
                        break;
                }
                text.AppendLine();
                Draw(view, text);
            }
        }

        /// <summary>
        /// " #RRGGBB", or nothing for a colour that was never set.
        /// </summary>
        private static string Hex(Color color)
        {
            if (color.IsDefault)
                return "";
            return string.Format(" #{0:X2}{1:X2}{2:X2}",
                (int)Math.Round(color.R * 255), (int)Math.Round(color.G * 255), (int)Math.Round(color.B * 255));
        }
    }
}
