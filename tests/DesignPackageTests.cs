/*
 * xUnit tests run on both providers, shared through TheoryData. They check that concepts are
 * listed in sorted order and that each concept's stylesheet opens with a header comment naming the
 * namespace and concept. They also check that names must match exactly and that the default
 * stylesheet matches the one opened by the default concept name.
 */
using System.IO;
using Xunit;

namespace Cydemex.TalroZa.MidaLix.DesignPackage.Tests
{
    public class DesignPackageTests
    {
        public static TheoryData<AbstractCssFileProvider> Providers = new TheoryData<AbstractCssFileProvider>
        {
            new RekrytDesign(),
            new RekrytStruktur()
        };

        /// <summary>
        /// Disposes the stream, so each check opens its own fresh stream.
        /// </summary>
        static string Read(Stream css)
        {
            using (StreamReader reader = new StreamReader(css))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void ListsConceptsSorted()
        {
            // Expected arrays are in alphabetical order, so the provider's order is checked, not
            // just membership.
            Assert.Equal(new[] { "Basic", "Colorfull", "Default", "Lightstyle" }, new RekrytDesign().GetConcepts());
            Assert.Equal(new[] { "Basic", "Cydemex", "Default", "Handheld", "Lightstyle", "Print" }, new RekrytStruktur().GetConcepts());
        }

        [Theory]
        [MemberData(nameof(Providers))]
        public void OpensEachConceptByExactNameOnly(AbstractCssFileProvider provider)
        {
            foreach (string concept in provider.GetConcepts())
            {
                string css = Read(provider.OpenCSS(concept));
                Assert.StartsWith("/* " + provider.GetEdgeNameSpace() + "/" + concept + " */", css);
            }
            Assert.Null(provider.OpenCSS("Unknown"));
            // Lowercase basic fails although Basic exists, so lookup is case-sensitive.
            Assert.Null(provider.OpenCSS("basic"));
        }

        [Theory]
        [MemberData(nameof(Providers))]
        public void OpensDefaultConcept(ICSSFileProvider provider)
        {
            // Compares the full text of two separately opened streams.
            Assert.Equal(Read(provider.OpenCSS(provider.GetDefaultCSSConceptName())), Read(provider.OpenDefaultCSS()));
        }
    }
}
