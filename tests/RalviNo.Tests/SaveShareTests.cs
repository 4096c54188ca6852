using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace RalviNo.Tests
{
    public class SaveShareTests
    {
        /// <summary>
        /// xUnit makes one instance per test, so each test gets its own GUID-named folder.
        /// </summary>
        private readonly string storage = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public SaveShareTests()
        {
            // The variable must be set before any save, because the storage path is read from it
            // on every call.
            Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", storage);
        }

        [Fact]
        public void AllowedSaveLeavesTheKitWithNameAndNumberAsLabelsInTheGallery()
        {
            var phone = new PhoneSession();
            phone.Enter("2023", "Branca", "Nome=JOAO", "Número=10", "Salvar", "allow");

            var file = Assert.Single(Directory.GetFiles(Path.Combine(storage, "Pictures", "RalviNo")));
            // The saved capture is expected to show the typed name and number as plain labels in
            // black on white, with no placeholders, buttons or banner.
            Assert.Equal("Camisa #FFFFFF\n(StackLayout)\n(StackLayout)\nJOAO #000000\n10 #000000\n",
                File.ReadAllText(file).Replace("\r", ""));
            Assert.IsType<Menu>(phone.Page);
        }

        [Fact]
        public void DeniedSaveLeavesNoFileAndTheEntriesAndTheNextSaveAsksAgain()
        {
            var phone = new PhoneSession();
            var screen = phone.Enter("2021", "Preta", "Nome=ANA", "Salvar", "deny");

            // The test expects a denied save to create not even the Pictures folder.
            Assert.False(Directory.Exists(Path.Combine(storage, "Pictures")));
            Assert.EndsWith("Nome: ANA #FFFFFF\nNúmero:  #FFFFFF\n[Salvar]\n[Compartilhar]\n[Voltar]\n(MTAdView)\n\n",
                screen.Replace("\r", ""));
            // The phone does not remember a denial, so a second Salvar asks again; the final deny
            // answers that prompt so none stays open.
            Assert.Contains("WRITE_EXTERNAL_STORAGE: allow or deny?", phone.Enter("Salvar"));
            phone.Enter("deny");
        }

        [Fact]
        public void ShareStartsTheChooserForAPngFileHoldingTheCapture()
        {
            var screen = new PhoneSession().Enter("2019", "Terceira Camisa", "Nome=RUI", "Número=7", "Compartilhar");

            // Pulls the path from the phone's "(chooser title: type uri)" line; the match succeeds
            // only for an image/png file URI.
            var file = Regex.Match(screen, @"\(chooser .*: image/png file://(.+\.png)\)").Groups[1].Value;
            Assert.Equal("Camisa #000000\n(StackLayout)\n(StackLayout)\nRUI #FFFFFF\n7 #FFFFFF\n",
                File.ReadAllText(file).Replace("\r", ""));
        }
    }
}
