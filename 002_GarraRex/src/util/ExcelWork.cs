/*
 * Exports a DataGridView to a single-sheet .xls workbook with NPOI. After the user picks a path,
 * rows are laid out top to bottom with a running index r. The finished workbook is then written to
 * the file in one step, and success or the exception message is reported in a message box.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace GarraRex.util
{
    //报表导出为Excel(.xls)
    public static class ExcelWork
    {
        //依次写入: 标题行, 表格的列头和各行, 附加行(可为null); 保存位置由用户选择
        public static void ExportExcels(string filename, DataGridView dgv, List<string> titles, List<string> tails)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel文件(*.xls)|*.xls";
            sfd.FileName = filename;
            // Cancelling the dialog returns before any workbook is built.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            int r = 0;
            foreach (string s in titles ?? new List<string>())
            {
                sheet.CreateRow(r++).CreateCell(0).SetCellValue(s);
            }
            // With two titles, rows 0 and 1 hold them, row 2 holds the column headers, and grid
            // rows start at row 3.
            IRow head = sheet.CreateRow(r++);
            for (int i = 0; i < dgv.Columns.Count; i++)
            {
                head.CreateCell(i).SetCellValue(dgv.Columns[i].HeaderText);
            }
            foreach (DataGridViewRow row in dgv.Rows)
            {
                IRow xrow = sheet.CreateRow(r++);
                for (int i = 0; i < row.Cells.Count; i++)
                {
                    // Only float, int, double and decimal values become numeric cells; everything
                    // else, null included, is written as text, and Convert.ToString turns null
                    // into an empty string.
                    object v = row.Cells[i].Value;
                    //数值写成数值单元格
                    if (v is float || v is int || v is double || v is decimal)
                    {
                        xrow.CreateCell(i).SetCellValue(Convert.ToDouble(v));
                    }
                    else
                    {
                        xrow.CreateCell(i).SetCellValue(Convert.ToString(v));
                    }
                }
            }
            foreach (string s in tails ?? new List<string>())
            {
                sheet.CreateRow(r++).CreateCell(0).SetCellValue(s);
            }
            try
            {
                using (FileStream fs = File.Create(sfd.FileName))
                {
                    book.Write(fs);
                }
                MessageBox.Show("导出成功!", "提示");
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败?" + ex.Message, "错误");
            }
        }
    }
}
