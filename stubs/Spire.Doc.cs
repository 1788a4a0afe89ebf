// Stand-in for Spire.Doc (not served): writes a .docx with DocumentFormat.OpenXml.
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;
namespace Spire.Doc
{
    public enum FileFormat { Docx }
    public class Document
    {
        private W.Body body = new W.Body();
        public Section AddSection()
        {
            // Every section shares one body, so no section breaks are written, unlike Spire.Doc,
            // where each call adds a separate section.
            return new Section { body = body };
        }
        /// <summary>
        /// The format argument is ignored; the file is always a .docx.
        /// </summary>
        public void SaveToFile(string file, FileFormat format)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Create(file, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new W.Document(body);
            }
        }
    }
    public class Section
    {
        internal W.Body body;
        public Documents.Paragraph AddParagraph()
        {
            return new Documents.Paragraph { body = body };
        }
    }
}
namespace Spire.Doc.Documents
{
    public class Paragraph
    {
        internal W.Body body;
        public void AppendText(string text)
        {
            // Each call adds new Word paragraphs, one per line of the text, whereas Spire.Doc
            // appends a text run to this paragraph.
            foreach (string line in text.Split('\n'))
            {
                body.AppendChild(new W.Paragraph(new W.Run(new W.Text(line.TrimEnd('\r')))));
            }
        }
    }
}
