/*
 * Writes a new Word document. CreateDocument must run first and keeps the path; each AddParagraph
 * appends one paragraph; SaveDocument writes and disposes the document. OpenDocument starts the
 * saved file by the kept path.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Diagnostics;
public sealed class WordWriter
{
    private string fileName;
    private WordprocessingDocument document = null;
    private Body body = null;

    public void CreateDocument(string sFile)
    {
        fileName = sFile;
        document = WordprocessingDocument.Create(sFile, WordprocessingDocumentType.Document);
        body = new Body();
        document.AddMainDocumentPart().Document = new Document(body);
    }

    /// <summary>
    /// Adds one paragraph. A line break at the end of the text is the paragraph's own end.
    /// </summary>
    public void AddParagraph(string sText)
    {
        // TrimEnd removes every trailing CR or LF ("ab\r\n\r\n" becomes "ab") but not inner ones.
        // Preserve keeps leading and trailing spaces in the stored text.
        Text text = new Text(sText.TrimEnd('\r', '\n')) { Space = SpaceProcessingModeValues.Preserve };
        body.AppendChild(new Paragraph(new Run(text)));
    }

    public void SaveDocument()
    {
        document.Save();
        document.Dispose();
    }

    public void OpenDocument()
    {
        Process.Start(fileName);
    }
}
