// The stand-in phone. It boots an activity and then reads lines: a visible button's text taps it,
// `Placeholder=text` types into the visible entry with that placeholder, and while the app asks for a
// permission the line answers it, `allow` or `deny`. After each line it prints the page on show,
// drawn as the screenshot plugin draws it, and a blank line. A permission lasts until the next boot.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Plugin.Screenshot;
using Xamarin.Forms;

namespace Android
{
    public class Phone
    {
        private readonly HashSet<string> granted = new HashSet<string>();
        private Action<bool> answer;

        public void Boot(App.Activity activity)
        {
            activity.phone = this;
            activity.OnCreate(null);
            ShowScreen();
        }

        public void Run(TextReader input)
        {
            string line;
            while ((line = input.ReadLine()) != null)
                Enter(line);
        }

        public void Enter(string line)
        {
            var equals = line.IndexOf('=');
            if (answer != null)
            {
                var pending = answer;
                answer = null;
                pending(line == "allow");
            }
            else if (equals > 0)
            {
                var entry = Visible<Entry>().FirstOrDefault(e => e.Placeholder == line.Substring(0, equals));
                if (entry != null)
                    entry.Text = line.Substring(equals + 1);
            }
            else
            {
                (Visible<Button>().FirstOrDefault(b => b.Text == line) as IButtonController)?.SendClicked();
            }
            ShowScreen();
        }

        internal bool Grants(string permission)
        {
            return granted.Contains(permission);
        }

        internal void Ask(App.Activity activity, string[] permissions, int requestCode)
        {
            Console.WriteLine("(" + string.Join(", ", permissions) + ": allow or deny?)");
            answer = allowed =>
            {
                if (allowed)
                    granted.UnionWith(permissions);
                var result = allowed ? Content.PM.Permission.Granted : Content.PM.Permission.Denied;
                activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => result).ToArray());
            };
        }

        private static void ShowScreen()
        {
            Console.WriteLine(Encoding.UTF8.GetString(CrossScreenshot.Current.CaptureAsync().Result));
        }

        private static IEnumerable<T> Visible<T>() where T : VisualElement
        {
            return Application.Current.MainPage.Descendants().OfType<T>().Where(Shown);
        }

        private static bool Shown(Element element)
        {
            return !(element is VisualElement view) || (view.IsVisible && Shown(view.Parent));
        }
    }
}
