// Stand-in for the Windows font folder that PDFsharp reads on Windows: off Windows PDFsharp has no
// fonts, so every family gets the IPA Mincho TrueType font of Debian's fonts-ipafont-mincho.
using System.IO;
using PdfSharp.Fonts;

namespace ALSAFEN
{
    class IpaFontResolver : IFontResolver
    {
        const string IPA_MINCHO_FILE = "/usr/share/fonts/opentype/ipafont-mincho/ipam.ttf";

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            return new FontResolverInfo("IPAMincho");
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(IPA_MINCHO_FILE);
        }
    }
}
