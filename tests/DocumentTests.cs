/*
 * Round-trips text through the program's Word and Excel writers and readers in a temporary folder
 * that each test instance creates and Dispose deletes with its contents. The Word test writes two
 * paragraphs and reads them back by index. The Excel tests write rows of cells and read each row
 * back as its cells' texts joined. The last test rewrites a saved cell with the Open XML SDK
 * before reading it.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

public class DocumentTests : IDisposable
{
	/// <summary>
	/// xUnit creates a new instance for each test, so every test gets its own random folder.
	/// </summary>
	private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

	public void Dispose()
	{
		Directory.Delete(folder, true);
	}

	[Fact]
	public void WordWriterParagraphsComeBackInOrderFromWordDocumentReader()
	{
		string path = Path.Combine(folder, "texts.docx");
		WordWriter writer = new WordWriter();
		writer.CreateDocument(path);
		// The trailing newline is not read back: the assertion below expects the paragraph text
		// without it.
		writer.AddParagraph(" 0| 1| 2|first" + Environment.NewLine);
		writer.AddParagraph("second");
		writer.SaveDocument();
		WordDocumentReader reader = new WordDocumentReader();
		reader.OpenDocument(path);
		Assert.Equal(2, reader.GetParagraphCount());
		Assert.Equal(" 0| 1| 2|first", reader.GetParagraphText(0));
		Assert.Equal("second", reader.GetParagraphText(1));
		reader.CloseDocument();
	}

	[Fact]
	public void ExcelWriterRowsComeBackFromExcelReaderWithTheirCellsJoined()
	{
		string path = Path.Combine(folder, "texts.xlsx");
		ExcelWriter writer = new ExcelWriter();
		writer.CreateFile(path);
		writer.AppendRow(new[] { " 0| 1| 2|", "first" });
		writer.AppendRow(new[] { " 0| 1| 3|", "second" });
		writer.Save();
		ExcelReader reader = new ExcelReader();
		reader.OpenWorkbook(path);
		Assert.Equal(2, reader.GetRowCount());
		Assert.Equal(" 0| 1| 2|first", reader.GetRowText(0));
		Assert.Equal(" 0| 1| 3|second", reader.GetRowText(1));
		reader.CloseWorkbook();
	}

	[Fact]
	public void ExcelReaderReadsTheSharedTextsThatASpreadsheetProgramSaves()
	{
		string path = Path.Combine(folder, "saved.xlsx");
		ExcelWriter writer = new ExcelWriter();
		writer.CreateFile(path);
		writer.AppendRow(new[] { " 0| 1| 2|", "erste" });
		writer.Save();
		// The document is opened for editing, and disposing it at the end of the block writes the
		// changes into the file.
		using (SpreadsheetDocument document = SpreadsheetDocument.Open(path, true))
		{
			WorkbookPart workbook = document.WorkbookPart;
			// The cell loses its inline text and gets index 0 into the new shared string table, so
			// the reader must look the value up to return "Erste" rather than the written "erste".
			workbook.AddNewPart<SharedStringTablePart>().SharedStringTable = new SharedStringTable(new SharedStringItem(new Text("Erste")));
			Cell cell = workbook.WorksheetParts.First().Worksheet.Descendants<Cell>().Last();
			cell.InlineString = null;
			cell.DataType = CellValues.SharedString;
			cell.CellValue = new CellValue("0");
		}
		ExcelReader reader = new ExcelReader();
		reader.OpenWorkbook(path);
		Assert.Equal(" 0| 1| 2|Erste", reader.GetRowText(0));
		reader.CloseWorkbook();
	}
}
