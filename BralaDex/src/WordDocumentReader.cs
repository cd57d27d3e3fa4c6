/*
 * Opens a Word document read-only with the Open XML SDK and caches every paragraph under the main
 * part's root, nested ones included. OpenDocument must run before the other methods, and
 * CloseDocument releases the file.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Linq;
public sealed class WordDocumentReader
{
    private string fileName;
    private WordprocessingDocument document = null;
    private List<Paragraph> paragraphs = null;
    private int paragraphCount = 0;

    public WordDocumentReader()
    {

    }
    public void OpenDocument(string sFile)
    {
        fileName = sFile;
        document = WordprocessingDocument.Open(sFile, false);
        paragraphs = document.MainDocumentPart.RootElement.Descendants<Paragraph>().ToList();
        paragraphCount = paragraphs.Count();
    }

    public int GetParagraphCount()
    {
        return paragraphCount;
    }
    /// <summary>
    /// Takes a zero-based index and returns the text of the paragraph's descendants joined
    /// together; an index outside the cached count throws.
    /// </summary>
    public string GetParagraphText(int iRow)
    {
        return paragraphs[iRow].InnerText;
    }

    public void CloseDocument()
    {
        document.Close();
        document.Dispose();
    }

}
