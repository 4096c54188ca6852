/*
 * Builds a menu page for one year: the constructor stores the year, then MontaTela recolors the
 * BotaoTerceiraCamisa button to match it. Each button handler replaces the application's root
 * page. Three of them open a Camisa page with the stored year and a number 1, 2 or 3, and the
 * fourth goes back to a new MainPage.
 */
using RalviNo.Services;
using MarcTron.Plugin;
using MarcTron.Plugin.Controls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalviNo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Menu : ContentPage
    {
        /// <summary>
        /// Set once in the constructor and read both by MontaTela and by every Camisa handler, so
        /// all of them see the same year.
        /// </summary>
        private int ano;
        public Menu(int temporada)
        {
            InitializeComponent();

            // Must be assigned before MontaTela runs, because the switch reads this field and
            // would otherwise see the default 0.
            ano = temporada;

            MontaTela();
        }

        private void MontaTela()
        {
            // Only the years 2018 through 2024 have a case, and each sets all three of background,
            // border and text color. Any other year, 0 included, falls to default and leaves the
            // button's colors as they were.
            switch (ano)
            {
                case 2018:
                    BotaoTerceiraCamisa.BackgroundColor = Xamarin.Forms.Color.FromHex("#000");
                    BotaoTerceiraCamisa.BorderColor = Xamarin.Forms.Color.FromHex("#fff");
                    BotaoTerceiraCamisa.TextColor = Xamarin.Forms.Color.FromHex("#c89d3e");

                    break;

                case 2019:
                    BotaoTerceiraCamisa.BackgroundColor = Xamarin.Forms.Color.FromHex("#000");
                    BotaoTerceiraCamisa.BorderColor = Xamarin.Forms.Color.FromHex("#c89d3e");
                    BotaoTerceiraCamisa.TextColor = Xamarin.Forms.Color.FromHex("#fff");

                    break;

                case 2020:
                    BotaoTerceiraCamisa.BackgroundColor = Xamarin.Forms.Color.FromHex("#745E65");
                    BotaoTerceiraCamisa.BorderColor = Xamarin.Forms.Color.FromHex("#c89d3e");
                    BotaoTerceiraCamisa.TextColor = Xamarin.Forms.Color.FromHex("#000");

                    break;

                case 2021:
                    BotaoTerceiraCamisa.BackgroundColor = Xamarin.Forms.Color.FromHex("#211c3c");
                    BotaoTerceiraCamisa.BorderColor = Xamarin.Forms.Color.FromHex("#e4be6b");
                    BotaoTerceiraCamisa.TextColor = Xamarin.Forms.Color.FromHex("#e4be6b");

                    break;

                case 2022:
                    BotaoTerceiraCamisa.BackgroundColor = Xamarin.Forms.Color.FromHex("#f8e8ce");
                    BotaoTerceiraCamisa.BorderColor = Xamarin.Forms.Color.FromHex("#000");
                    BotaoTerceiraCamisa.TextColor = Xamarin.Forms.Color.FromHex("#000");

                    break;

                case 2023:
                    BotaoTerceiraCamisa.BackgroundColor = Xamarin.Forms.Color.FromHex("#e9d485");
                    BotaoTerceiraCamisa.BorderColor = Xamarin.Forms.Color.FromHex("#000");
                    BotaoTerceiraCamisa.TextColor = Xamarin.Forms.Color.FromHex("#000");

                    break;

                case 2024:
                    BotaoTerceiraCamisa.BackgroundColor = Xamarin.Forms.Color.FromHex("#fff");
                    BotaoTerceiraCamisa.BorderColor = Xamarin.Forms.Color.FromHex("#000");
                    BotaoTerceiraCamisa.TextColor = Xamarin.Forms.Color.FromHex("#000");

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Setting Application.Current.MainPage swaps the whole root page instead of pushing one,
        /// so leaving the Camisa page is up to that page and not to this one.
        /// </summary>
        private void BotaoHome_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new Camisa(ano, 1);
        }

        private void BotaoVisitante_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new Camisa(ano, 2);
        }

        /// <summary>
        /// Passes 3 where the other two Camisa handlers pass 1 and 2; the year argument is the same
        /// in all three.
        /// </summary>
        private void TerceiraCamisa_Clicked(object sender, EventArgs e)
        {
            Application.Current.MainPage = new Camisa(ano, 3);
        }

        private void BotaoVoltar_Clicked(object sender, EventArgs e)
        {
            // Builds a new MainPage instance on every tap rather than reusing one.
            Application.Current.MainPage = new MainPage();
        }
    }
}
