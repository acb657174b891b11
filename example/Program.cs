/*
 * Builds a three-record pay table with one pay missing and lays out a bold header row, one
 * bordered list row per record, and a footer with count, sum and average. It then prints the
 * script that WebExcelDocument.Export returns for that document.
 */
using System;
using System.Data;
using ElteFen.ReportBases;
using ElteFen.ReportWebEngine;

namespace ElteFen.ReportExample
{
	/// <summary>
	/// Lays out a small pay list with totals and prints the script that fills the Excel sheet.
	/// </summary>
	class Program
	{
		static void Main()
		{
			DataTable table = new DataTable();
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Pay", typeof(double));
			table.Rows.Add("Ann", 4);
			table.Rows.Add("Bob", DBNull.Value);
			table.Rows.Add("Cid", 8);

			PrintDocument document = new PrintDocument();
			document.DataSource = table.DefaultView;

			RowItem heard = document.Heard.CreateItem();
			heard.Cells.CreateCell("A", "Name").Style.Font.Bold = true;
			CellItem payTitle = heard.Cells.CreateCell("B", "Pay");
			payTitle.Style.Font.Bold = true;
			payTitle.Style.Width = 12;

			ListTemplate list = new ListTemplate();
			RowItem row = list.ListItems.CreateItem();
			row.Cells.CreateFieldCell("A", "Name").Style.BorderStyle = BorderStyle.All;
			row.Cells.CreateFieldCell("B", "Pay").Style.BorderStyle = BorderStyle.All;
			document.ListTemplate = list;

			RowItem footer = document.Footer.CreateItem();
			// The tests use the same pays 4, missing and 8 and get count 3, sum 12 and average 6.
			// The count includes the missing record, while the average divides 12 by the two
			// present pays.
			footer.Cells.CreateCount("A", null).Format = "Count {0}";
			footer.Cells.CreateSum("B", "Pay").Format = "Sum {0}";
			footer.Cells.CreateAvg("C", "Pay").Format = "Average {0:N2}";

			Console.Write(WebExcelDocument.Export(document));
		}
	}
}
