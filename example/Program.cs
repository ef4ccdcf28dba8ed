/*
 * Command-line example that picks a stylesheet provider from the first argument, then prints
 * either the stylesheet of the concept named by the second argument or the list of all concepts
 * followed by the default stylesheet. It exits with 1 for an unknown provider or concept and 0
 * after printing.
 */
using System;
using System.IO;
using Cydemex.TalroZa.MidaLix.DesignPackage;

namespace Cydemex.TalroZa.MidaLix.DesignPackage.Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            ICSSFileProvider provider = null;
            if (args.Length > 0 && args[0] == "Design")
            {
                provider = new RekrytDesign();
            }
            else if (args.Length > 0 && args[0] == "Structure")
            {
                provider = new RekrytStruktur();
            }
            // Provider stays null with no arguments or a first argument other than the exact,
            // case-sensitive words Design or Structure.
            if (provider == null)
            {
                Console.WriteLine("usage: Example Design|Structure [concept]");
                return 1;
            }
            Stream css;
            if (args.Length > 1)
            {
                css = provider.OpenCSS(args[1]);
                if (css == null)
                {
                    Console.WriteLine("No stylesheet is named " + args[1] + ".");
                    return 1;
                }
            }
            else
            {
                foreach (string concept in provider.GetConcepts())
                {
                    Console.WriteLine(concept);
                }
                // Unlike the named lookup, this stream is used without a null check.
                css = provider.OpenDefaultCSS();
            }
            // Disposing the reader also closes the provider's stream.
            using (StreamReader reader = new StreamReader(css))
            {
                Console.Write(reader.ReadToEnd());
            }
            return 0;
        }
    }
}
