/*
 * Opens CSS stylesheets embedded as manifest resources in this assembly, keyed by a namespace
 * segment, a concept name and a file name. The abstract base joins the parts each subclass
 * supplies into a resource name and opens the stream. Each subclass also builds its sorted concept
 * list once and caches it.
 */
using System;
using System.Reflection;
using System.IO;

namespace Cydemex.TalroZa.MidaLix.DesignPackage
{
    public abstract class AbstractCssFileProvider : ICSSFileProvider
    {
        public abstract string GetEdgeNameSpace();
        public abstract string[] GetConcepts();
        public abstract string GetDefaultCSSConceptName();
        public abstract string GetFileName();
        public Stream OpenCSS(string name)
        {
            // For example, RekrytDesign with "Basic" gives
            // "Cydemex.TalroZa.MidaLix.DesignPackage.DesignConcepts.Design.Basic.default.css";
            // name is not checked against GetConcepts().
            string fullname = string.Format("Cydemex.TalroZa.MidaLix.DesignPackage.DesignConcepts.{0}.{1}.{2}", GetEdgeNameSpace(), name, GetFileName());
            // Looks only in the assembly that declares this base class, even for subclasses
            // defined elsewhere; GetManifestResourceStream returns null when no resource has that
            // name.
            return Assembly.GetAssembly(typeof(AbstractCssFileProvider)).GetManifestResourceStream(fullname);
        }
        public virtual Stream OpenDefaultCSS()
        {
            return OpenCSS(GetDefaultCSSConceptName());
        }
    }

    public class RekrytDesign : AbstractCssFileProvider
    {
        /// <summary>
        /// Built on the first GetConcepts() call, then returned as the same array instance, so
        /// changes a caller makes to it show up in later calls.
        /// </summary>
        string[] _concepts;
        public override string GetEdgeNameSpace()
        {
            return "Design";
        }

        public override string[] GetConcepts()
        {
            if (_concepts == null)
            {
                _concepts = new[]
                {
                    "Basic",
                    "Colorfull",
                    "Default",
                    "Lightstyle"
                };
                // The list is already written in order, so sorting keeps it unchanged.
                Array.Sort(_concepts);
            }
            return _concepts;
        }

        public override string GetDefaultCSSConceptName()
        {
            return "Default";
        }

        public override string GetFileName()
        {
            return "default.css";
        }
    }

    public class RekrytStruktur : AbstractCssFileProvider
    {
        string[] _concepts;
        public override string GetEdgeNameSpace()
        {
            return "Structure";
        }

        public override string[] GetConcepts()
        {
            if (_concepts == null)
            {
                _concepts = new[]
                {
                    "Cydemex",
                    "Basic",
                    "Default",
                    "Handheld",
                    "Lightstyle",
                    "Print"
                };
                // Sorting moves "Cydemex" after "Basic", so callers get alphabetical order, not
                // the order written.
                Array.Sort(_concepts);
            }
            return _concepts;
        }

        public override string GetDefaultCSSConceptName()
        {
            return "Default";
        }

        public override string GetFileName()
        {
            // Structure resources therefore resolve to names such as
            // "...DesignConcepts.Structure.Print.cydemex.rekryt.css".
            return "cydemex.rekryt.css";
        }
    }

    public interface ICSSFileProvider
    {
        Stream OpenCSS(string name);
        string[] GetConcepts();
        Stream OpenDefaultCSS();
        string GetDefaultCSSConceptName();
        string GetFileName();
    }
}
