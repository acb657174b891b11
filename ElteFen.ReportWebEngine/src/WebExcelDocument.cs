/*
 * Builds an HTML script block of JavaScript that drives Excel through ActiveX to rebuild a
 * PrintDocument as a worksheet. Execute writes the setup lines that start Excel, add a workbook
 * and select "sheet1". It then binds the template, and for each bound row the handler appends
 * range, style and value statements for every cell. All output goes into one StringBuilder owned
 * by the instance, and Commands supplies the statement templates.
 */
namespace ElteFen.ReportWebEngine
{
    using ElteFen.ReportBases;
    using System;
    using System.Text;

    /// <summary>
    /// Statement templates for the generated script, filled with string.Format where they hold {0},
    /// {1} or {2}; each ends in a newline so appended statements stay on separate lines.
    /// </summary>
    internal class Commands
    {
        public const string CreateExcel = "var _Excel=new ActiveXObject('Excel.Application');\n var _Sheet;\n var _Rang;\n";
        public const string AddWorkBook = "_Excel.WorkBooks.Add();\n";
        public const string ExcelVisible = "_Excel.Visible = true;\n";
        public const string SetSheet = "_Sheet=_Excel.Sheets('{0}');\n";
        public const string SetRange = "_Range=_Sheet.Range('{0}');\n";
        public const string SheetSelect = " _Excel.Sheets('{0}').Select;\n";
        public const string SetBorderLineStyle = "_Range.Borders({0}).LineStyle ={1};\n";
        public const string SetBorderWeight = "_Range.Borders({0}).Weight = {1};\n";
        public const string SetBorderColor = " _Range.Borders({0}).ColorIndex ={1};\n";
        public const string SetRangeFontName = "_Range.font.name='{0}';\n";
        public const string SetRangeFontSize = "_Range.font.size={0};\n";
        public const string SetRangeFontBold = "_Range.font.bold={0};\n";
        public const string SetRangeFontItalic = "_Range.font.italic={0};\n";
        public const string SetRangeFontStrikethrough = "_Range.font.strikethrough={0};\n";
        public const string SetRangeFontUnderline = "_Range.font.underline={0};\n";
        public const string SetRangeInteriorColorIndex = "_Range.interior.colorIndex={0};\n";
        public const string SetRangeHorizontalAlignment = "_Range.HorizontalAlignment={0};\n";
        public const string SetRangeVerticalAlignment = "_Range.VerticalAlignment={0};\n";
        public const string SetRangeWrapText = "_Range.WrapText={0};\n";
        public const string SetRangeValue = "_Range.Value='{0}';\n";
        public const string SetRangeRowHeight = "_Range.RowHeight={0};\n";
        /// <summary>
        /// Unlike the other range templates, this one addresses the sheet and range directly
        /// instead of going through _Range, so it does not change the current range.
        /// </summary>
        public const string SetRangeColumnWidth = "_Excel.Sheets('{0}').Range('{1}').ColumnWidth={2};\n";
        public const string SetRangeMerge = "_Range.Merge();\n";
        public const string SetRangeFontColorIndex = "_Range.font.ColorIndex={0};\n";
    }

    public class WebExcelDocument
    {
        private const int xlNone = -4142;
        private const int xlContinuous = 1;
        /// <summary>
        /// Holds every emitted statement for this instance and is never cleared, so a second
        /// Execute on the same object returns the first call's script again with the new one after
        /// it; Export avoids this by using a new instance.
        /// </summary>
        private StringBuilder _JScript = new StringBuilder();
        private PrintDocument mDataTemplate = new PrintDocument();

        public WebExcelDocument()
        {
        }

        public PrintDocument DataTemplate
        {
            get
            {
                return this.mDataTemplate;
            }
            set
            {
                this.mDataTemplate = value;
            }
        }

        /// <summary>
        /// When DataTemplate is null the result is just the builder's current text, empty for a
        /// fresh instance, with no script tags.
        /// </summary>
        public string Execute()
        {
            if (this.DataTemplate != null)
            {
                this._JScript.Append("<script>\n");
                this._JScript.Append(Commands.CreateExcel);
                this._JScript.Append(Commands.AddWorkBook);
                this._JScript.Append(Commands.ExcelVisible);
                // The sheet name "sheet1" is fixed here and again in SetRangeStyle's column-width
                // statement, so both must change together.
                this._JScript.Append(string.Format(Commands.SheetSelect, "sheet1"));
                this.SetSheet("sheet1");
                // BindData raises ItemBound once per row, and the handler writes that row's cells.
                // The handler is detached afterwards, so a later bind does not write into this
                // instance.
                this.DataTemplate.ItemBound += new EventItemBound(this.Template_ItemBound);
                this.DataTemplate.BindData();
                this.DataTemplate.ItemBound -= new EventItemBound(this.Template_ItemBound);
                this._JScript.Append("</script>\n");
            }
            return this._JScript.ToString();
        }

        private void Template_ItemBound(object source, ItemBoundArgs e)
        {
            // Each cell is handled in a fixed order: select its address as _Range, apply style,
            // then set the value, because the style and value statements act on whatever _Range
            // was last assigned.
            foreach (CellItem item in e.Row.Cells)
            {
                this.SetRange(item.GetCellAddress(e.RowIndex));
                this.SetRangeStyle(e, item);
                this._JScript.Append(string.Format(Commands.SetRangeValue, this.ReplaceValue(item.GetValue(e))));
            }
        }

        /// <summary>
        /// Turns a value into text that fits inside the single-quoted JavaScript string of
        /// SetRangeValue; null becomes an empty string.
        /// </summary>
        private string ReplaceValue(object value)
        {
            if (value == null)
            {
                return "";
            }
            // Backslashes are doubled first, so the backslashes added by the later replacements
            // are not doubled again. For example, it's becomes it\'s, and a line break becomes \n.
            // Writing < and > as \x3C and \x3E keeps a value holding </script> from ending the
            // surrounding script element.
            return value.ToString().Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n").Replace("<", "\\x3C").Replace(">", "\\x3E").Replace("\u2028", "\\u2028").Replace("\u2029", "\\u2029");
        }

        /// <summary>
        /// Appends style statements for the current _Range, writing most properties only when they
        /// differ from a default, so an unstyled cell produces few lines.
        /// </summary>
        private void SetRangeStyle(ItemBoundArgs e, CellItem cell)
        {
            // Every cell's range is merged, whether it covers one address or several.
            this._JScript.Append(Commands.SetRangeMerge);
            if (cell.Style.Width > 0.0)
            {
                // The width goes on the column of the region's last address, given as a
                // one-address range. For region "A1:C2" the split gives "C2" and the range
                // "C2:C2". For "B3" it gives "B3:B3".
                string[] addrs = cell.Region.Split(':');
                string columnRange;
                if (addrs.Length == 1)
                {
                    columnRange = addrs[0] + ":" + addrs[0];
                }
                else
                {
                    columnRange = addrs[1] + ":" + addrs[1];
                }
                this._JScript.Append(string.Format(Commands.SetRangeColumnWidth, "sheet1", columnRange, cell.Style.Width));
            }
            if (cell.Style.Height > 0.0)
            {
                this._JScript.Append(string.Format(Commands.SetRangeRowHeight, cell.Style.Height));
            }
            // With all borders, both diagonals are cleared to xlNone and each of the four edges
            // gets a continuous line at BorderWidth. Colour is written only when BorderColor is
            // not Color.none.
            if (cell.Style.BorderStyle == BorderStyle.All)
            {
                this._JScript.Append(string.Format(Commands.SetBorderLineStyle, (int)BorderIndexs.DiagonalDown, xlNone));
                this._JScript.Append(string.Format(Commands.SetBorderLineStyle, (int)BorderIndexs.DiagonalUp, xlNone));
                this._JScript.Append(string.Format(Commands.SetBorderLineStyle, (int)BorderIndexs.EdgeBottom, xlContinuous));
                this._JScript.Append(string.Format(Commands.SetBorderWeight, (int)BorderIndexs.EdgeBottom, cell.Style.BorderWidth));
                this._JScript.Append(string.Format(Commands.SetBorderLineStyle, (int)BorderIndexs.EdgeLeft, xlContinuous));
                this._JScript.Append(string.Format(Commands.SetBorderWeight, (int)BorderIndexs.EdgeLeft, cell.Style.BorderWidth));
                this._JScript.Append(string.Format(Commands.SetBorderLineStyle, (int)BorderIndexs.EdgeRight, xlContinuous));
                this._JScript.Append(string.Format(Commands.SetBorderWeight, (int)BorderIndexs.EdgeRight, cell.Style.BorderWidth));
                this._JScript.Append(string.Format(Commands.SetBorderLineStyle, (int)BorderIndexs.EdgeTop, xlContinuous));
                this._JScript.Append(string.Format(Commands.SetBorderWeight, (int)BorderIndexs.EdgeTop, cell.Style.BorderWidth));
                if (cell.Style.BorderColor != Color.none)
                {
                    // The colour's GetHashCode result is written as the Excel colour index; the
                    // fore and back colours below are converted the same way.
                    this._JScript.Append(string.Format(Commands.SetBorderColor, (int)BorderIndexs.EdgeBottom, cell.Style.BorderColor.GetHashCode()));
                    this._JScript.Append(string.Format(Commands.SetBorderColor, (int)BorderIndexs.EdgeLeft, cell.Style.BorderColor.GetHashCode()));
                    this._JScript.Append(string.Format(Commands.SetBorderColor, (int)BorderIndexs.EdgeRight, cell.Style.BorderColor.GetHashCode()));
                    this._JScript.Append(string.Format(Commands.SetBorderColor, (int)BorderIndexs.EdgeTop, cell.Style.BorderColor.GetHashCode()));
                }
            }
            // A colour equal to xlNone means no font colour is set, so nothing is written. The
            // same check applies to the back colour below.
            if ((int)cell.Style.ForecColor != xlNone)
            {
                this._JScript.Append(string.Format(Commands.SetRangeFontColorIndex, cell.Style.ForecColor.GetHashCode()));
            }
            // The font name is written only when it differs from the one the code treats as the
            // default, and it passes through ReplaceValue because it is placed in quotes.
            if (cell.Style.Font.FamilyName != "宋体")
            {
                this._JScript.Append(string.Format(Commands.SetRangeFontName, this.ReplaceValue(cell.Style.Font.FamilyName)));
            }
            // 9 is treated as the default size, so only other sizes are written.
            if (cell.Style.Font.Size != 9f)
            {
                this._JScript.Append(string.Format(Commands.SetRangeFontSize, cell.Style.Font.Size));
            }
            if (cell.Style.Font.Bold)
            {
                // bool.ToString gives "True", lowered to the JavaScript literal true; false is
                // never written because the statement appears only when the flag is set.
                this._JScript.Append(string.Format(Commands.SetRangeFontBold, cell.Style.Font.Bold.ToString().ToLower()));
            }
            if (cell.Style.Font.Italic)
            {
                this._JScript.Append(string.Format(Commands.SetRangeFontItalic, cell.Style.Font.Italic.ToString().ToLower()));
            }
            if (cell.Style.Font.Strikeout)
            {
                this._JScript.Append(string.Format(Commands.SetRangeFontStrikethrough, cell.Style.Font.Strikeout.ToString().ToLower()));
            }
            if (cell.Style.Font.Underline)
            {
                this._JScript.Append(string.Format(Commands.SetRangeFontUnderline, cell.Style.Font.Underline.ToString().ToLower()));
            }
            if ((int)cell.Style.BackColor != xlNone)
            {
                this._JScript.Append(string.Format(Commands.SetRangeInteriorColorIndex, cell.Style.BackColor.GetHashCode()));
            }
            // Horizontal alignment is always written, while vertical alignment is skipped when it
            // is Center.
            this._JScript.Append(string.Format(Commands.SetRangeHorizontalAlignment, cell.Style.Horizontal.GetHashCode()));
            if (cell.Style.Vertical != VerticalAlignment.Center)
            {
                this._JScript.Append(string.Format(Commands.SetRangeVerticalAlignment, cell.Style.Vertical.GetHashCode()));
            }
            if (cell.Style.WrapText)
            {
                this._JScript.Append(string.Format(Commands.SetRangeWrapText, cell.Style.WrapText.ToString().ToLower()));
            }
        }

        /// <summary>
        /// Convenience entry point: a new instance per call, so its output holds only this
        /// document's script.
        /// </summary>
        public static string Export(PrintDocument document)
        {
            return new WebExcelDocument { DataTemplate = document }.Execute();
        }

        private void SetSheet(string sheet)
        {
            this._JScript.Append(string.Format(Commands.SetSheet, sheet));
        }

        private void SetRange(string range)
        {
            this._JScript.Append(string.Format(Commands.SetRange, range));
        }
    }
}
