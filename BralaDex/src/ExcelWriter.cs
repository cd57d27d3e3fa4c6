/*
 * Writes a new workbook with a single sheet. CreateFile must run first and keeps the path; each
 * AppendRow adds one row; Save writes and disposes the document, after which no more rows can be
 * added. OpenFile starts the saved file by the kept path.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Diagnostics;
public sealed class ExcelWriter
{
    private string fileName;
    private SpreadsheetDocument document = null;
    private SheetData sheetData = null;

    public void CreateFile(string sFile)
    {
        fileName = sFile;
        document = SpreadsheetDocument.Create(sFile, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook);
        WorkbookPart workbookPart = document.AddWorkbookPart();
        workbookPart.Workbook = new Workbook();
        WorksheetPart worksheetPart = workbookPart.AddNewPart<WorksheetPart>();
        sheetData = new SheetData();
        worksheetPart.Worksheet = new Worksheet(sheetData);
        Sheets sheets = workbookPart.Workbook.AppendChild(new Sheets());
        // The sheet is tied to its worksheet part by relationship id; SheetId is 1 as it is the
        // only sheet.
        sheets.AppendChild(new Sheet { Id = workbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = "Sheet1" });
    }

    /// <summary>
    /// Adds one row holding the cells' texts in order.
    /// </summary>
    public void AppendRow(string[] cells)
    {
        Row row = new Row();
        foreach (string cell in cells)
        {
            // Inline strings keep each text inside its cell, so no shared string table is built,
            // and every value, numbers included, is stored as text.
            row.AppendChild(new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(cell)) });
        }
        sheetData.AppendChild(row);
    }

    public void Save()
    {
        document.Save();
        document.Dispose();
    }

    public void OpenFile()
    {
        Process.Start(fileName);
    }
}
