/*
 * These xUnit tests bind report templates and check each raised row, then check the script that
 * WebExcelDocument.Export writes. The helpers build a Name/Pay view and a document with a one-cell
 * heard, a Name/Pay list row and an empty footer row. Bind attaches a handler to ItemBound before
 * calling BindData and records each raised row as its index and its cell values. The tests cover
 * row numbering, totals, grouping in view order, region addresses, formats, cell styles and
 * escaping. Before a template is bound again, RowIndex is set back to 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ElteFen.ReportBases;
using ElteFen.ReportWebEngine;
using Xunit;

namespace ElteFen.ReportTests
{
	public class ReportTests
	{
		/// <summary>
		/// A view of Name and Pay records; a null pay becomes DBNull.
		/// </summary>
		static DataView Pays(params object[] pays)
		{
			DataTable table = new DataTable();
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Pay", typeof(double));
			for(int i = 0;i<pays.Length;i++)
				table.Rows.Add("n" + i, pays[i] ?? DBNull.Value);
			return table.DefaultView;
		}

		/// <summary>
		/// Binds the template and returns each raised row as "RowIndex:value|value|".
		/// </summary>
		static List<string> Bind(TemplateAdapter template)
		{
			List<string> rows = new List<string>();
			// Each call attaches one more handler. The handler from an earlier call keeps adding
			// to its own list, which is no longer returned, so it does not change this call's
			// result.
			template.ItemBound += delegate(object source, ItemBoundArgs e)
			{
				string text = e.RowIndex + ":";
				foreach(CellItem cell in e.Row.Cells)
					text += cell.GetValue(e) + "|";
				rows.Add(text);
			};
			template.BindData();
			return rows;
		}

		/// <summary>
		/// A document over the view whose list row shows Name and Pay, with an empty footer row.
		/// </summary>
		static PrintDocument Document(DataView view)
		{
			PrintDocument document = new PrintDocument();
			document.DataSource = view;
			document.Heard.CreateItem().Cells.CreateCell("A", "Pay list");
			ListTemplate list = new ListTemplate();
			RowItem row = list.ListItems.CreateItem();
			row.Cells.CreateFieldCell("A", "Name");
			row.Cells.CreateFieldCell("B", "Pay");
			document.ListTemplate = list;
			// The footer row starts empty so that tests can add total cells through Footer[0].
			document.Footer.CreateItem();
			return document;
		}

		[Fact]
		public void ListTemplate_BindsHeardThenEachRecordTimesItsListRows()
		{
			ListTemplate list = new ListTemplate();
			list.DataSource = Pays(4, 8);
			list.Heard.CreateItem().Cells.CreateCell("A", "Name");
			list.ListItems.CreateItem().Cells.CreateFieldCell("A", "Name");
			list.ListItems.CreateItem().Cells.CreateFieldCell("A", "Pay");

			// The heard takes row 1. Each record then raises both list rows in order, so two
			// records fill rows 2 to 5 as n0, 4, n1, 8.
			Assert.Equal(new[] { "1:Name|", "2:n0|", "3:4|", "4:n1|", "5:8|" }, Bind(list));
		}

		[Fact]
		public void PrintDocument_ContinuesListBelowHeardAndTotalsItInTheFooter()
		{
			PrintDocument document = Document(Pays(4, null, 8));
			CellItemCollections footer = document.Footer[0].Cells;
			footer.CreateCount("A", null);
			footer.CreateSum("B", "Pay");
			footer.CreateAvg("C", "Pay");
			footer.CreateMax("D", "Pay");
			footer.CreateMin("E", "Pay");

			string[] rows = Bind(document).ToArray();
			// With pays 4, missing and 8, the footer follows the list at row 5. Count is 3,
			// because it includes the missing record. Sum is 12 and average is 6, which is 12 over
			// the two present pays. Max is 8 and min is 4.
			Assert.Equal(new[] { "1:Pay list|", "2:n0|4|", "3:n1||", "4:n2|8|", "5:3|12|6|8|4|" }, rows);

			// Bound again, each list row is raised once and the totals start again.
			document.RowIndex = 1;
			Assert.Equal(rows, Bind(document));
		}

		[Fact]
		public void MaxAndMin_OverNegativeValues_KeepTheFirstValueSeen()
		{
			PrintDocument document = Document(Pays(-5, -2));
			document.Footer[0].Cells.CreateMax("A", "Pay");
			document.Footer[0].Cells.CreateMin("B", "Pay");

			// The heard is row 1 and the list fills rows 2 and 3, so the footer is the fourth
			// raised row, at index 3. Max gives -2 and min gives -5.
			Assert.Equal("4:-2|-5|", Bind(document)[3]);
		}

		[Fact]
		public void GroupTemplate_BindsGroupsInViewOrderWithTheViewsFilterAndSort()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Dept", typeof(string));
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Pay", typeof(double));
			table.Rows.Add("Ops", "a", 3);
			table.Rows.Add("Dev", "b", 5);
			table.Rows.Add("Ops", "x", -4);
			table.Rows.Add("Dev", "d", 1);
			table.Rows.Add("Ops", "c", 2);
			table.Rows.Add(DBNull.Value, "e", 9);
			GroupTemplate report = new GroupTemplate();
			// The filter drops the -4 row. The sort by Dept then Pay puts the DBNull department
			// first, then Dev, then Ops, with each group ordered by ascending pay.
			report.DataSource = new DataView(table, "Pay > 0", "Dept, Pay", DataViewRowState.CurrentRows);
			report.GroupFields.Add("Dept");
			report.Heard.CreateItem().Cells.CreateFieldCell("A", "Dept");
			ListTemplate list = new ListTemplate();
			list.ListItems.CreateItem().Cells.CreateFieldCell("A", "Name");
			report.ListTemplate = list;
			report.Footer.CreateItem().Cells.CreateSum("A", "Pay");

			// Each group raises its heard, its list rows and then its footer. The null group shows
			// an empty Dept and a sum of 9. Dev lists d (1) and b (5) and sums to 6. Ops lists c
			// (2) and a (3) and sums to 5.
			string[] expected = { "1:|", "2:e|", "3:9|", "4:Dev|", "5:d|", "6:b|", "7:6|", "8:Ops|", "9:c|", "10:a|", "11:5|" };
			Assert.Equal(expected, Bind(report));

			// Bound again, each list row is raised once; over a smaller view, only its groups remain.
			report.RowIndex = 1;
			Assert.Equal(expected, Bind(report));
			report.RowIndex = 1;
			report.DataSource = new DataView(table, "Dept = 'Ops' and Pay > 0", "Pay", DataViewRowState.CurrentRows);
			// The new view keeps only the positive Ops rows, so only that group binds, numbered
			// again from 1.
			Assert.Equal(new[] { "1:Ops|", "2:c|", "3:a|", "4:5|" }, Bind(report));
		}

		[Fact]
		public void GetCellAddress_AppendsTheRowToEachPartOfTheRegion()
		{
			CellItem cell = new CellItem();
			cell.Region = "C";
			Assert.Equal("C5", cell.GetCellAddress(5));
			cell.Region = "A:B";
			// The row number is added to each side of the colon, so A:B at row 5 gives A5:B5.
			Assert.Equal("A5:B5", cell.GetCellAddress(5));
		}

		[Fact]
		public void Format_AppliesToFieldCellsAndTotals()
		{
			PrintDocument document = Document(Pays(1.5, 2));
			document.Footer[0].Cells.CreateSum("C", "Pay").Format = "{0:N2}";
			((ListTemplate)document.ListTemplate).ListItems[0].Cells[1].Format = "{0:N2}";

			List<string> rows = Bind(document);

			Assert.Equal("2:n0|" + 1.5.ToString("N2") + "|", rows[1]);
			// The expected texts use the same N2 format, so they follow the current culture's
			// separators. The sum is 1.5 + 2 = 3.5, and it sits at row 4 after the heard and two
			// list rows.
			Assert.Equal("4:" + 3.5.ToString("N2") + "|", rows[3]);
		}

		[Fact]
		public void Export_WritesTheScriptThatFillsSheet1CellByCell()
		{
			PrintDocument document = Document(Pays(4, 8));
			document.Footer[0].Cells.CreateSum("C", "Pay");

			string script = WebExcelDocument.Export(document);

			Assert.StartsWith("<script>\nvar _Excel=new ActiveXObject('Excel.Application');\n var _Sheet;\n var _Rang;\n_Excel.WorkBooks.Add();\n_Excel.Visible = true;\n _Excel.Sheets('sheet1').Select;\n_Sheet=_Excel.Sheets('sheet1');\n_Range=_Sheet.Range('A1');\n", script);
			Assert.Contains("_Range=_Sheet.Range('B3');\n_Range.Merge();\n_Range.font.ColorIndex=1;\n_Range.HorizontalAlignment=-4131;\n_Range.Value='8';\n", script);
			// The heard is row 1 and the list fills rows 2 and 3, so 8 lands in B3. The sum of 12
			// goes in C4 and is the last cell before the closing tag. Even unstyled cells get the
			// merge, font colour index 1 and alignment -4131 lines.
			Assert.EndsWith("_Range=_Sheet.Range('C4');\n_Range.Merge();\n_Range.font.ColorIndex=1;\n_Range.HorizontalAlignment=-4131;\n_Range.Value='12';\n</script>\n", script);
		}

		[Fact]
		public void Export_WritesEachStyleLineOfACell()
		{
			PrintDocument document = new PrintDocument();
			CellItem cell = document.Heard.CreateItem().Cells.CreateCell("A:C", "x");
			cell.Style.Width = 12;
			cell.Style.Height = 20;
			cell.Style.BorderStyle = BorderStyle.All;
			cell.Style.BorderWidth = 3;
			cell.Style.BorderColor = Color.red;
			cell.Style.ForecColor = Color.blue;
			cell.Style.Font.FamilyName = "Arial";
			cell.Style.Font.Size = 12;
			cell.Style.Font.Bold = true;
			cell.Style.Font.Italic = true;
			cell.Style.Font.Strikeout = true;
			cell.Style.Font.Underline = true;
			cell.Style.BackColor = Color.yellow;
			cell.Style.Horizontal = HorizontalAlignment.Center;
			cell.Style.Vertical = VerticalAlignment.Top;
			cell.Style.WrapText = true;
			CellItem plain = document.Heard[0].Cells.CreateCell("D", "y");
			plain.Style.BorderStyle = BorderStyle.All;
			plain.Style.BorderColor = Color.none;
			plain.Style.ForecColor = Color.none;

			string script = WebExcelDocument.Export(document);

			// The width line names only the last column of the region, so A:C gives C:C. A full
			// border first writes -4142 to borders 5 and 6. It then sets line style 1 and weight 3
			// on borders 9, 7, 10 and 8, and afterwards gives each of them the border colour.
			Assert.Contains("_Range=_Sheet.Range('A1:C1');\n_Range.Merge();\n_Excel.Sheets('sheet1').Range('C:C').ColumnWidth=12;\n_Range.RowHeight=20;\n"
				+ "_Range.Borders(5).LineStyle =-4142;\n_Range.Borders(6).LineStyle =-4142;\n"
				+ "_Range.Borders(9).LineStyle =1;\n_Range.Borders(9).Weight = 3;\n_Range.Borders(7).LineStyle =1;\n_Range.Borders(7).Weight = 3;\n"
				+ "_Range.Borders(10).LineStyle =1;\n_Range.Borders(10).Weight = 3;\n_Range.Borders(8).LineStyle =1;\n_Range.Borders(8).Weight = 3;\n"
				+ " _Range.Borders(9).ColorIndex =3;\n _Range.Borders(7).ColorIndex =3;\n _Range.Borders(10).ColorIndex =3;\n _Range.Borders(8).ColorIndex =3;\n"
				+ "_Range.font.ColorIndex=5;\n_Range.font.name='Arial';\n_Range.font.size=12;\n_Range.font.bold=true;\n_Range.font.italic=true;\n"
				+ "_Range.font.strikethrough=true;\n_Range.font.underline=true;\n_Range.interior.colorIndex=6;\n"
				+ "_Range.HorizontalAlignment=-4108;\n_Range.VerticalAlignment=-4160;\n_Range.WrapText=true;\n_Range.Value='x';\n", script);
			// With Color.none, the border colour lines and the font colour line are left out.
			// Without a BorderWidth, the borders get weight 2.
			Assert.Contains("_Range.Borders(8).Weight = 2;\n_Range.HorizontalAlignment=-4131;\n_Range.Value='y';\n", script);
		}

		[Fact]
		public void Export_EscapesQuotesAndScriptEndsInValues()
		{
			PrintDocument document = new PrintDocument();
			document.Heard.CreateItem().Cells.CreateCell("A", "it's </script>");

			// The single quote becomes \' and the angle brackets become \x3C and \x3E, so the
			// value ends neither the quoted string nor the script element. The C# literal doubles
			// each backslash.
			Assert.Contains("_Range.Value='it\\'s \\x3C/script\\x3E';\n", WebExcelDocument.Export(document));
		}
	}
}
