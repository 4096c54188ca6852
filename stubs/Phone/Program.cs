// Boots RalviNo's MainActivity on the stand-in phone and feeds it standard input.
using System;

var phone = new Android.Phone();
phone.Boot(new RalviNo.Droid.MainActivity());
phone.Run(Console.In);
