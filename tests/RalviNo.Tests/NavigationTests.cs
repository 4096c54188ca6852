/*
 * Checks where buttons lead: a season button opens Menu, a kit button opens Camisa, and Voltar
 * goes back one step. Each test boots a fresh PhoneSession.
 */
using Xamarin.Forms;
using Xunit;

namespace RalviNo.Tests
{
    public class NavigationTests
    {
        [Fact]
        public void SeasonButtonOpensThatSeasonsMenuWithItsThirdKitColours()
        {
            var phone = new PhoneSession();
            phone.Enter("2021");

            var terceira = Assert.IsType<Menu>(phone.Page).FindByName<Button>("BotaoTerceiraCamisa");
            Assert.Equal(Color.FromHex("#211c3c"), terceira.BackgroundColor);
            Assert.Equal(Color.FromHex("#e4be6b"), terceira.BorderColor);
            Assert.Equal(Color.FromHex("#e4be6b"), terceira.TextColor);
        }

        [Fact]
        public void KitButtonOpensCamisaStyledForItsSeasonAndKit()
        {
            var screen = new PhoneSession().Enter("2023", "Preta");

            // The expected tail is the page line with a black background, two stacks, and two
            // empty entries with white text (hence two spaces after each colon). Then come the
            // three buttons, the banner view, and the blank line the phone prints after every
            // screen.
            Assert.EndsWith("Camisa #000000\n(StackLayout)\n(StackLayout)\nNome:  #FFFFFF\nNúmero:  #FFFFFF\n"
                + "[Salvar]\n[Compartilhar]\n[Voltar]\n(MTAdView)\n\n", screen.Replace("\r", ""));
        }

        [Fact]
        public void VoltarOnMenuOpensANewStartPage()
        {
            var phone = new PhoneSession();
            var start = phone.Page;
            phone.Enter("2020", "Voltar");

            Assert.IsType<MainPage>(phone.Page);
            // NotSame proves that Voltar builds a new MainPage and does not return to the one
            // shown at boot.
            Assert.NotSame(start, phone.Page);
        }

        [Fact]
        public void VoltarOnCamisaOpensTheSeasonsMenu()
        {
            var phone = new PhoneSession();
            phone.Enter("2022", "Branca", "Voltar");

            var terceira = Assert.IsType<Menu>(phone.Page).FindByName<Button>("BotaoTerceiraCamisa");
            // The 2022 colour shows that Voltar returns to the menu of the season chosen earlier.
            Assert.Equal(Color.FromHex("#f8e8ce"), terceira.BackgroundColor);
        }
    }
}
