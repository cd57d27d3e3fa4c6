/*
 * Reads the first sheet of a workbook without writing to it. OpenWorkbook must run first: it loads
 * every row into a list and keeps the shared string table. GetRowText then joins a row's cell
 * texts, and CloseWorkbook disposes the document.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections.Generic;
using System.Linq;
public sealed class ExcelReader
{
    private SpreadsheetDocument document = null;
    private SharedStringTable sharedStrings = null;
    private List<Row> rows = null;

    public void OpenWorkbook(string sFile)
    {
        document = SpreadsheetDocument.Open(sFile, false);
        WorkbookPart workbookPart = document.WorkbookPart;
        // A workbook without any sheet makes First throw.
        Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().First();
        // Rows the file does not store are absent, so the index counts stored rows, not sheet row
        // numbers.
        rows = ((WorksheetPart)workbookPart.GetPartById(sheet.Id)).Worksheet.Descendants<Row>().ToList();
        if (workbookPart.SharedStringTablePart != null)
        {
            sharedStrings = workbookPart.SharedStringTablePart.SharedStringTable;
        }
    }

    public int GetRowCount()
    {
        return rows.Count;
    }

    /// <summary>
    /// The texts of the row's cells joined with nothing between them; iRow counts from 0.
    /// </summary>
    public string GetRowText(int iRow)
    {
        return string.Concat(rows[iRow].Elements<Cell>().Select(GetCellText));
    }

    private string GetCellText(Cell cell)
    {
        if (cell.DataType != null && cell.DataType.Value == CellValues.SharedString)
        {
            // The cell holds an index into the shared string table; a value of "3" returns the
            // fourth entry's text.
            return sharedStrings.ElementAt(int.Parse(cell.CellValue.Text)).InnerText;
        }
        if (cell.InlineString != null)
        {
            return cell.InlineString.InnerText;
        }
        // A numeric or other plain cell gives its stored text as written, and a cell without a
        // value gives an empty string.
        return cell.CellValue == null ? string.Empty : cell.CellValue.Text;
    }

    public void CloseWorkbook()
    {
        document.Dispose();
    }
}
