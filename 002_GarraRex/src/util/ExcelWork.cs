using GarraRex.toast;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GarraRex.util
{
    //导出到Excel(.xls): 标题行, 表头, 表格各行, 再加附加行
    public class ExcelWork
    {
        public static void ExportExcels(string fileName, DataGridView dgv, List<string> headerLines, List<string> footerLines)
        {
            SaveFileDialog sfd = new SaveFileDialog { Title = "导出到Excel", FileName = fileName, Filter = "Excel文件(*.xls)|*.xls" };
            if (DialogResult.OK != sfd.ShowDialog())
            {
                return;
            }
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            int r = 0;
            foreach (string line in headerLines ?? new List<string>())
            {
                sheet.CreateRow(r++).CreateCell(0).SetCellValue(line);
            }
            IRow head = sheet.CreateRow(r++);
            for (int c = 0; c < dgv.Columns.Count; c++)
            {
                head.CreateCell(c).SetCellValue(dgv.Columns[c].HeaderText);
            }
            foreach (DataGridViewRow row in dgv.Rows)
            {
                IRow xrow = sheet.CreateRow(r++);
                for (int c = 0; c < dgv.Columns.Count; c++)
                {
                    object v = row.Cells[c].Value;
                    if (v is int || v is float || v is double || v is decimal)
                        xrow.CreateCell(c).SetCellValue(Convert.ToDouble(v));
                    else
                        xrow.CreateCell(c).SetCellValue(v == null ? "" : v.ToString());
                }
            }
            foreach (string line in footerLines ?? new List<string>())
            {
                sheet.CreateRow(r++).CreateCell(0).SetCellValue(line);
            }
            using (FileStream fs = File.Create(sfd.FileName))
            {
                book.Write(fs);
            }
            new Notification("导出成功", 1700);
        }
    }
}
