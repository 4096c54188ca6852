/*
 * Loads the App XAML and opens MainPage as the first page.
 */
using Xamarin.Forms;

namespace RalviNo
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            MainPage = new MainPage();
        }
    }
}
