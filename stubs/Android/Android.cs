// Stand-in for the Android platform: only the members that RalviNo.Droid calls. An activity runs
// on the stand-in Phone, which keeps its permissions; storage is the folder in EXTERNAL_STORAGE,
// else `sdcard` in the temp folder; the media scanner and the share chooser print a line each.
using System;
using System.Collections.Generic;
using Android.Content.PM;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// On a phone this fixes up the ids of library resources; there are none here.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }

    public static class Environment
    {
        public static string DirectoryPictures => "Pictures";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            var storage = System.Environment.GetEnvironmentVariable("EXTERNAL_STORAGE")
                ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sdcard");
            return new Java.IO.File(System.IO.Path.Combine(storage, type));
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }
}

namespace Android.Content
{
    public class Context
    {
        internal Phone phone;

        public Permission CheckSelfPermission(string permission)
        {
            return phone.Grants(permission) ? Permission.Granted : Permission.Denied;
        }

        /// <summary>
        /// Only a chooser is started here: the phone shows what it offers to share.
        /// </summary>
        public void StartActivity(Intent intent)
        {
            var target = intent.target;
            Console.WriteLine("(chooser " + intent.title + ": " + target.type + " " + target.extras[Intent.ExtraStream] + ")");
        }
    }

    public class Intent
    {
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraStream = "android.intent.extra.STREAM";

        internal string type;
        internal readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        internal Intent target;
        internal string title;

        /// <summary>
        /// The action is not kept: the phone starts nothing but choosers, and knows them by target.
        /// </summary>
        public Intent(string action)
        {
        }

        public Intent SetType(string type)
        {
            this.type = type;
            return this;
        }

        public Intent PutExtra(string name, Android.Net.Uri value)
        {
            extras[name] = value;
            return this;
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent("android.intent.action.CHOOSER") { target = target, title = title };
        }
    }
}

namespace Android.Media
{
    public static class MediaScannerConnection
    {
        public interface IOnScanCompletedListener
        {
        }

        public static void ScanFile(Android.Content.Context context, string[] paths, string[] mimeTypes, IOnScanCompletedListener callback)
        {
            foreach (var path in paths)
                Console.WriteLine("(gallery scan " + path + ")");
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string path;

        private Uri(string path)
        {
            this.path = path;
        }

        public static Uri FromFile(Java.IO.File file)
        {
            return new Uri(file.AbsolutePath);
        }

        public override string ToString()
        {
            return "file://" + path;
        }
    }
}

namespace Java.IO
{
    public class File
    {
        public File(string path)
        {
            AbsolutePath = System.IO.Path.GetFullPath(path);
        }

        public string AbsolutePath { get; }
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public class Activity : Android.Content.Context
    {
        protected internal virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        /// <summary>
        /// The phone asks on its input; the answer comes back through OnRequestPermissionsResult.
        /// </summary>
        public void RequestPermissions(string[] permissions, int requestCode)
        {
            phone.Ask(this, permissions, requestCode);
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }
    }
}
