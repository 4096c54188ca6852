using System;
using System.IO;
using Android;
using RalviNo.Droid;
using Xamarin.Forms;
using Xunit;

// Xamarin.Forms keeps static state, and the phone prints to the console: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RalviNo.Tests
{
    /// <summary>
    /// MainActivity booted on the stand-in phone, typed into as a person would.
    /// </summary>
    internal class PhoneSession
    {
        private readonly Phone phone = new Phone();
        private readonly StringWriter output = new StringWriter();

        public PhoneSession()
        {
            Console.SetOut(output);
            phone.Boot(new MainActivity());
        }

        public Page Page => Application.Current.MainPage;

        /// <summary>
        /// Enters the lines and returns all that the phone printed meanwhile; the last screen is last.
        /// </summary>
        public string Enter(params string[] lines)
        {
            output.GetStringBuilder().Clear();
            foreach (var line in lines)
                phone.Enter(line);
            return output.ToString();
        }
    }
}
