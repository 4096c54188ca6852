/*
 * Builds a page where the user types a name and number onto one shirt design, chosen by season and
 * kit, and then saves or shares a screenshot of it. The constructor stores the season and kit and
 * calls MontaTela, which colors and shows the matching controls and loads an interstitial ad. Save
 * and share both run PreparaPrint first, which swaps each entry for a label carrying its text and
 * hides the ad and buttons. They then capture the screen through IImageService, name the picture
 * with NomeArquivo, and end in VoltaAoMenu. The back button replaces the page with the season's
 * menu without any capture or ad.
 */
using MarcTron.Plugin;
using MarcTron.Plugin.Controls;
using Plugin.Screenshot;
using RalviNo.Services;
using System;
using System.IO;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalviNo
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Camisa : ContentPage
    {
        /// <summary>
        /// Season chosen by the caller. MontaTela and PreparaPrint switch on it, NomeArquivo writes
        /// it into the file name, and every exit passes it to Menu. Values outside 2018 through
        /// 2024 match no case, so no design is shown and no entry is swapped.
        /// </summary>
        private int ano;
        /// <summary>
        /// Read again by PreparaPrint for 2019, the one season whose kits do not share controls,
        /// and by NomeArquivo for the picture's name.
        /// </summary>
        private int tipo;

        /// <summary>
        /// modelo is the kit, handled as 1, 2 or 3 in every season MontaTela knows; any other value
        /// leaves every stack untouched.
        /// </summary>
        public Camisa(int temporada, int modelo)
        {
            InitializeComponent();
            ano = temporada;
            tipo = modelo;
            // Runs only after InitializeComponent has created the named controls and both fields
            // are set, because MontaTela switches on the fields and writes to those controls.
            MontaTela();

        }

        /// <summary>
        /// Each season owns its own controls, told apart by suffix: 2023 has none, 2022 uses 1,
        /// 2021 uses 2, 2020 uses 3, 2018 uses 5 and 2024 uses 8. 2019 alone splits its kits over
        /// 4, 6 and 7, each with a separate stack. For the chosen kit it sets the page background,
        /// gives the name and number entries and labels one text color, and makes that season's
        /// stack visible.
        /// </summary>
        private void MontaTela()
        {
            switch (ano)
            {
                case 2024:
                    switch (tipo)
                    {
                        case 1:
                            BackgroundColor = Color.FromHex("#fff");
                            Entry_name8.TextColor = Color.FromHex("#000");
                            // The labels get the same color as the entries even though they are
                            // not what the user sees yet, because PreparaPrint later shows them in
                            // the entries' place for the capture.
                            Label_name8.TextColor = Color.FromHex("#000");
                            Label_nro8.TextColor = Color.FromHex("#000");
                            Entry_nro8.TextColor = Color.FromHex("#000");
                            Stack2024.IsVisible = true;
                            break;
                        case 2:
                            BackgroundColor = Color.FromHex("#000");
                            Entry_name8.TextColor = Color.FromHex("#2F3136");
                            Label_name8.TextColor = Color.FromHex("#2F3136");
                            Label_nro8.TextColor = Color.FromHex("#2F3136");
                            Entry_nro8.TextColor = Color.FromHex("#2F3136");
                            Stack2024.IsVisible = true;
                            break;
                        case 3:
                            // This kit sets a background image instead of a color, so
                            // BackgroundColor keeps its default and the picture comes from the
                            // file named here.
                            BackgroundImageSource = ImageSource.FromFile("third24");
                            Entry_name8.TextColor = Color.FromHex("#000");
                            Label_name8.TextColor = Color.FromHex("#000");
                            Label_nro8.TextColor = Color.FromHex("#000");
                            Entry_nro8.TextColor = Color.FromHex("#000");
                            Stack2024.IsVisible = true;
                            break;
                    }
                    break;
                case 2023:
                    switch (tipo)
                    {
                        case 1:
                            BackgroundColor = Color.FromHex("#fff");
                            Entry_name.TextColor = Color.FromHex("#000");
                            Label_name.TextColor = Color.FromHex("#000");
                            Label_nro.TextColor = Color.FromHex("#000");
                            Entry_nro.TextColor = Color.FromHex("#000");
                            Stack2023.IsVisible = true;
                            break;
                        case 2:
                            BackgroundColor = Color.FromHex("#000");
                            Entry_name.TextColor = Color.FromHex("#fff");
                            Label_name.TextColor = Color.FromHex("#fff");
                            Label_nro.TextColor = Color.FromHex("#fff");
                            Entry_nro.TextColor = Color.FromHex("#fff");
                            Stack2023.IsVisible = true;
                            break;
                        case 3:
                            BackgroundColor = Color.FromHex("#e9d485");
                            Entry_name.TextColor = Color.FromHex("#000");
                            Label_name.TextColor = Color.FromHex("#000");
                            Label_nro.TextColor = Color.FromHex("#000");
                            Entry_nro.TextColor = Color.FromHex("#000");
                            Stack2023.IsVisible = true;
                            break;
                    }
                    break;
                case 2022:
                    switch (tipo)
                    {
                        case 1:
                            BackgroundColor = Color.FromHex("#fff");
                            Entry_name1.TextColor = Color.FromHex("#000");
                            Label_name1.TextColor = Color.FromHex("#000");
                            Label_nro1.TextColor = Color.FromHex("#000");
                            Entry_nro1.TextColor = Color.FromHex("#000");
                            Stack2022.IsVisible = true;
                            break;
                        case 2:
                            BackgroundColor = Color.FromHex("#000");
                            Entry_name1.TextColor = Color.FromHex("#fff");
                            Label_name1.TextColor = Color.FromHex("#fff");
                            Label_nro1.TextColor = Color.FromHex("#fff");
                            Entry_nro1.TextColor = Color.FromHex("#fff");
                            Stack2022.IsVisible = true;
                            break;
                        case 3:
                            // As with the 2024 third kit, the background is an image file rather
                            // than a color.
                            BackgroundImageSource = ImageSource.FromFile("japao");
                            Entry_name1.TextColor = Color.FromHex("#000");
                            Label_name1.TextColor = Color.FromHex("#000");
                            Label_nro1.TextColor = Color.FromHex("#000");
                            Entry_nro1.TextColor = Color.FromHex("#000");
                            Stack2022.IsVisible = true;
                            break;
                    }
                    break;
                case 2021:
                    switch (tipo)
                    {
                        case 1:
                            BackgroundColor = Color.FromHex("#fff");
                            Entry_name2.TextColor = Color.FromHex("#000");
                            Label_name2.TextColor = Color.FromHex("#000");
                            Label_nro2.TextColor = Color.FromHex("#000");
                            Entry_nro2.TextColor = Color.FromHex("#000");
                            Stack2021.IsVisible = true;
                            break;
                        case 2:
                            BackgroundColor = Color.FromHex("#000");
                            Entry_name2.TextColor = Color.FromHex("#fff");
                            Label_name2.TextColor = Color.FromHex("#fff");
                            Label_nro2.TextColor = Color.FromHex("#fff");
                            Entry_nro2.TextColor = Color.FromHex("#fff");
                            Stack2021.IsVisible = true;
                            break;
                        case 3:
                            BackgroundColor = Color.FromHex("#211c3c");
                            Entry_name2.TextColor = Color.FromHex("#e4be6b");
                            Label_name2.TextColor = Color.FromHex("#e4be6b");
                            Label_nro2.TextColor = Color.FromHex("#e4be6b");
                            Entry_nro2.TextColor = Color.FromHex("#e4be6b");
                            Stack2021.IsVisible = true;
                            break;
                    }
                    break;
                case 2020:
                    switch (tipo)
                    {
                        case 1:
                            BackgroundColor = Color.FromHex("#fff");
                            Entry_name3.TextColor = Color.FromHex("#000");
                            Label_name3.TextColor = Color.FromHex("#000");
                            Label_nro3.TextColor = Color.FromHex("#000");
                            Entry_nro3.TextColor = Color.FromHex("#000");
                            Stack2020.IsVisible = true;
                            break;
                        case 2:
                            BackgroundColor = Color.FromHex("#000");
                            Entry_name3.TextColor = Color.FromHex("#fff");
                            Label_name3.TextColor = Color.FromHex("#fff");
                            Label_nro3.TextColor = Color.FromHex("#fff");
                            Entry_nro3.TextColor = Color.FromHex("#fff");
                            Stack2020.IsVisible = true;
                            break;
                        case 3:
                            BackgroundColor = Color.FromHex("#000");
                            Entry_name3.TextColor = Color.FromHex("#c78b8d");
                            Label_name3.TextColor = Color.FromHex("#c78b8d");
                            Label_nro3.TextColor = Color.FromHex("#c78b8d");
                            Entry_nro3.TextColor = Color.FromHex("#c78b8d");
                            Stack2020.IsVisible = true;
                            break;
                    }
                    break;
                case 2019:
                    // 2019 is the only season that changes stacks by kit. Kit 2 colors the set
                    // suffixed 6 and shows Stack2019b, and kit 3 colors the set suffixed 7 and
                    // shows Stack2019c, so PreparaPrint must check the kit here too.
                    switch (tipo)
                    {
                        case 1:
                            BackgroundColor = Color.FromHex("#fff");
                            Entry_name4.TextColor = Color.FromHex("#000");
                            Label_name4.TextColor = Color.FromHex("#000");
                            Label_nro4.TextColor = Color.FromHex("#000");
                            Entry_nro4.TextColor = Color.FromHex("#000");
                            Stack2019.IsVisible = true;
                            break;
                        case 2:
                            BackgroundColor = Color.FromHex("#000");
                            Entry_name6.TextColor = Color.FromHex("#fff");
                            Label_name6.TextColor = Color.FromHex("#fff");
                            Label_nro6.TextColor = Color.FromHex("#fff");
                            Entry_nro6.TextColor = Color.FromHex("#fff");
                            Stack2019b.IsVisible = true;
                            break;
                        case 3:
                            BackgroundColor = Color.FromHex("#000");
                            Entry_name7.TextColor = Color.FromHex("#fff");
                            Label_name7.TextColor = Color.FromHex("#fff");
                            Label_nro7.TextColor = Color.FromHex("#fff");
                            Entry_nro7.TextColor = Color.FromHex("#fff");
                            Stack2019c.IsVisible = true;
                            break;
                    }
                    break;
                case 2018:
                    switch (tipo)
                    {
                        case 1:
                            BackgroundColor = Color.FromHex("#fff");
                            Entry_name5.TextColor = Color.FromHex("#000");
                            Label_name5.TextColor = Color.FromHex("#000");
                            Label_nro5.TextColor = Color.FromHex("#000");
                            Entry_nro5.TextColor = Color.FromHex("#000");
                            Stack2018.IsVisible = true;
                            break;
                        case 2:
                            BackgroundColor = Color.FromHex("#000");
                            Entry_name5.TextColor = Color.FromHex("#fff");
                            Label_name5.TextColor = Color.FromHex("#fff");
                            Label_nro5.TextColor = Color.FromHex("#fff");
                            Entry_nro5.TextColor = Color.FromHex("#fff");
                            Stack2018.IsVisible = true;
                            break;
                        case 3:
                            BackgroundColor = Color.FromHex("#000");
                            Entry_name5.TextColor = Color.FromHex("#c89d3e");
                            Label_name5.TextColor = Color.FromHex("#c89d3e");
                            Label_nro5.TextColor = Color.FromHex("#c89d3e");
                            Entry_nro5.TextColor = Color.FromHex("#c89d3e");
                            Stack2018.IsVisible = true;
                            break;
                    }
                    break;
            }

            // Runs after the switch for every season and kit, known or not, so the interstitial is
            // requested before the user can save or share.
            CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
        }

        /// <summary>
        /// Puts the page into the state the screenshot should show. For the season's set, the two
        /// entries are hidden and the labels are shown with the entries' current text, so the
        /// picture holds plain text in the colors MontaTela chose. Only 2019 also switches on the
        /// kit, matching the three sets MontaTela uses for it, and an unknown season or 2019 kit
        /// swaps nothing. Callers must run it before capturing, and nothing here reverses it.
        /// </summary>
        private void PreparaPrint()
        {
            switch (ano)
            {
                case 2024:
                    Entry_nro8.IsVisible = false;
                    Entry_name8.IsVisible = false;
                    Label_name8.IsVisible = true;
                    Label_nro8.IsVisible = true;
                    // The text is copied at this moment, so what the user typed up to the click is
                    // what appears in the picture; an empty entry gives an empty label.
                    Label_name8.Text = Entry_name8.Text;
                    Label_nro8.Text = Entry_nro8.Text;
                    break;
                case 2023:
                    Entry_nro.IsVisible = false;
                    Entry_name.IsVisible = false;
                    Label_name.IsVisible = true;
                    Label_nro.IsVisible = true;
                    Label_name.Text = Entry_name.Text;
                    Label_nro.Text = Entry_nro.Text;
                    break;
                case 2022:
                    Entry_nro1.IsVisible = false;
                    Entry_name1.IsVisible = false;
                    Label_name1.IsVisible = true;
                    Label_nro1.IsVisible = true;
                    Label_name1.Text = Entry_name1.Text;
                    Label_nro1.Text = Entry_nro1.Text;
                    break;
                case 2021:
                    Entry_nro2.IsVisible = false;
                    Entry_name2.IsVisible = false;
                    Label_name2.IsVisible = true;
                    Label_nro2.IsVisible = true;
                    Label_name2.Text = Entry_name2.Text;
                    Label_nro2.Text = Entry_nro2.Text;
                    break;
                case 2020:
                    Entry_nro3.IsVisible = false;
                    Entry_name3.IsVisible = false;
                    Label_name3.IsVisible = true;
                    Label_nro3.IsVisible = true;
                    Label_name3.Text = Entry_name3.Text;
                    Label_nro3.Text = Entry_nro3.Text;
                    break;
                case 2019:
                    switch (tipo)
                    {
                        case 1:
                            Entry_nro4.IsVisible = false;
                            Entry_name4.IsVisible = false;
                            Label_name4.IsVisible = true;
                            Label_nro4.IsVisible = true;
                            Label_name4.Text = Entry_name4.Text;
                            Label_nro4.Text = Entry_nro4.Text;
                            break;
                        case 2:
                            Entry_nro6.IsVisible = false;
                            Entry_name6.IsVisible = false;
                            Label_name6.IsVisible = true;
                            Label_nro6.IsVisible = true;
                            Label_name6.Text = Entry_name6.Text;
                            Label_nro6.Text = Entry_nro6.Text;
                            break;
                        case 3:
                            Entry_nro7.IsVisible = false;
                            Entry_name7.IsVisible = false;
                            Label_name7.IsVisible = true;
                            Label_nro7.IsVisible = true;
                            Label_name7.Text = Entry_name7.Text;
                            Label_nro7.Text = Entry_nro7.Text;
                            break;
                    }
                    break;
                case 2018:
                    Entry_nro5.IsVisible = false;
                    Entry_name5.IsVisible = false;
                    Label_name5.IsVisible = true;
                    Label_nro5.IsVisible = true;
                    Label_name5.Text = Entry_name5.Text;
                    Label_nro5.Text = Entry_nro5.Text;
                    break;
            }
            
            // These are hidden for every season, so the ad banner and all three buttons stay out
            // of the capture. This is also why the page is left afterwards rather than restored.
            admob.IsVisible= false;
            Btn_Save.IsVisible= false;
            Btn_Share.IsVisible= false;
            Btn_Voltar.IsVisible = false;
        }

        /// <summary>
        /// Refused storage, the page stays as it is. Granted, the picture goes to the gallery under
        /// a name holding the season, the kit and the time to the millisecond, so no other save
        /// takes it.
        /// </summary>
        private async void Btn_Save_Clicked(object sender, EventArgs e)
        {
            // The page is not touched until permission is granted, so a refusal leaves the entries
            // editable and the buttons visible.
            if (!await DependencyService.Get<IPermissionService>().RequestStoragePermissions())
                return;

            // PreparaPrint has to come before CaptureScreenshotAsync, or the entries and buttons
            // would appear in the picture.
            PreparaPrint();
            var imagem = DependencyService.Get<IImageService>();
            // The captured bytes go straight to the gallery save together with a fresh file name.
            // AtualizaGaleria is awaited only after that save completes.
            await imagem.SaveImageToGallery(await imagem.CaptureScreenshotAsync(), NomeArquivo());
            await imagem.AtualizaGaleria();
            VoltaAoMenu();
        }

        /// <summary>
        /// Unlike saving, sharing asks for no permission. The capture is written to the temporary
        /// folder under a name from NomeArquivo, and that path is handed to ShareImage with a PNG
        /// MIME type.
        /// </summary>
        private async void Btn_Share_Clicked(object sender, EventArgs e)
        {
            PreparaPrint();
            var imagem = DependencyService.Get<IImageService>();
            var caminho = Path.Combine(Path.GetTempPath(), NomeArquivo());
            // WriteAllBytes creates or overwrites the file synchronously before ShareImage is
            // awaited, so the path exists when it is shared.
            File.WriteAllBytes(caminho, await imagem.CaptureScreenshotAsync());
            await imagem.ShareImage(caminho, "image/png");
            VoltaAoMenu();
        }

        /// <summary>
        /// Uses local time from DateTime.Now. For season 2021, kit 3, the result is RalviNo_2021_3_
        /// followed by the date as yyyyMMdd, an underscore, the hour, minute, second and
        /// millisecond as HHmmssfff, and then .png.
        /// </summary>
        private string NomeArquivo()
        {
            return $"RalviNo_{ano}_{tipo}_{DateTime.Now:yyyyMMdd_HHmmssfff}.png";
        }

        /// <summary>
        /// After a capture PreparaPrint has hidden the buttons and nothing shows them again, so
        /// the interstitial MontaTela loaded is shown and the season's menu takes the page's place.
        /// </summary>
        private void VoltaAoMenu()
        {
            CrossMTAdmob.Current.ShowInterstitial();
            // A new Menu for the same season becomes the root page, so this page and its hidden
            // buttons are dropped rather than navigated back to.
            Application.Current.MainPage = new Menu(ano);
        }

        /// <summary>
        /// Like Menu's buttons, this replaces MainPage, so the season's menu is built anew.
        /// </summary>
        private void Btn_Voltar_Clicked(object sender, EventArgs e)
        {
            // No interstitial is shown on this path; it is shown only after a save or a share.
            Application.Current.MainPage = new Menu(ano);
        }
    }
}
