/*
 * Season picker: one interstitial is loaded when the page is built, and every year button's
 * handler shows it and then hands the app a Menu for that year.
 */
using System;
using Xamarin.Forms;

namespace RalviNo
{
    public partial class MainPage : ContentPage
    {
        /// <summary>
        /// Start page listing one button per season; each handler shows an interstitial and
        /// then replaces the whole MainPage with that season's Menu, so there is no back stack to
        /// return here.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            // The ad is requested only here, once per MainPage instance, so each handler shows
            // whatever this call loaded and nothing below requests a new one.
            MarcTron.Plugin.CrossMTAdmob.Current.LoadInterstitial("YOUR_INTERSTITIAL_AD_UNIT_ID");

        }

        private void btn2023_Clicked(object sender, EventArgs e)
        {
            // ShowInterstitial is not awaited, so the root-page swap on the next line runs at once
            // rather than after the ad closes.
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            // The year reaches Menu as a plain int, so 2023 here becomes Menu(2023).
            Application.Current.MainPage = new Menu(2023);
        }

        private void btn2022_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2022);
        }

        private void btn2021_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2021);
        }

        private void btn2020_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2020);
        }

        private void btn2019_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2019);
        }

        private void btn2018_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2018);
        }

        /// <summary>
        /// Same show-then-swap steps as the handlers above, passing 2024.
        /// </summary>
        private void btn2024_Clicked(object sender, EventArgs e)
        {
            MarcTron.Plugin.CrossMTAdmob.Current.ShowInterstitial();
            Application.Current.MainPage = new Menu(2024);
        }
    }
}
