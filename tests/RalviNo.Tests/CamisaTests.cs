using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace RalviNo.Tests
{
    /// <summary>
    /// The rules that MontaTela applies for a season and a kit.
    /// </summary>
    public class CamisaTests
    {
        [Theory]
        [InlineData("Branca", "Stack2019", "Entry_name4", "#000000")]
        [InlineData("Preta", "Stack2019b", "Entry_name6", "#FFFFFF")]
        [InlineData("Terceira Camisa", "Stack2019c", "Entry_name7", "#FFFFFF")]
        public void Each2019KitShowsItsOwnStackAndControls(string kit, string stack, string entry, string colour)
        {
            var phone = new PhoneSession();
            phone.Enter("2019", kit);

            var page = Assert.IsType<Camisa>(phone.Page);
            var stacks = new[] { "Stack2019", "Stack2019b", "Stack2019c" };
            // Where keeps the array's order, so the test expects exactly the kit's own stack to be
            // visible and the other two hidden.
            Assert.Equal(new[] { stack }, stacks.Where(name => page.FindByName<StackLayout>(name).IsVisible));
            // The test expects black text for Branca and white text for the two darker kits.
            Assert.Equal(Color.FromHex(colour), page.FindByName<Entry>(entry).TextColor);
        }

        [Theory]
        [InlineData("2022", "japao")]
        [InlineData("2024", "third24")]
        public void ThirdKitOf2022And2024TakesABackgroundImage(string season, string image)
        {
            var screen = new PhoneSession().Enter(season, "Terceira Camisa");

            // For an image background, the screenshot's first line gives the image file instead of
            // a hex colour; removing "\r" keeps the match working with Windows line endings.
            Assert.Contains("Camisa (image " + image + ")\n", screen.Replace("\r", ""));
        }
    }
}
