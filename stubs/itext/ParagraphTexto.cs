// Stand-in for a member the PDF library port (iTextSharp.LGPLv2.Core) lacks: Paragraph.Add(string).
namespace iTextSharp.text
{
    /// <summary>
    /// Adds text to a paragraph as one chunk in the paragraph's font, as the DAMDFE's
    /// paragraph.Add("...") calls expect.
    /// </summary>
    public static class ParagraphTexto
    {
        public static bool Add(this Paragraph paragrafo, string texto)
        {
            return paragrafo.Add(new Chunk(texto, paragrafo.Font));
        }
    }
}
