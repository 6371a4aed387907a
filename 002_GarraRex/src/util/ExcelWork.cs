using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace GarraRex.util
{
    //导出表格到Excel(.xls): 标题行, 表头, 表格数据, 附加行
    public static class ExcelWork
    {
        public static bool ExportExcels(string fileName, DataGridView dgv, List<string> titles, List<string> extras)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "导出到Excel";
            sfd.Filter = "Excel文件(*.xls)|*.xls";
            sfd.FileName = fileName;
            if (DialogResult.OK != sfd.ShowDialog())
            {
                return false;
            }
            try
            {
                HSSFWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet("Sheet1");
                int r = 0;
                if (titles != null)
                {
                    foreach (string t in titles)
                    {
                        sheet.CreateRow(r++).CreateCell(0).SetCellValue(t);
                    }
                }
                IRow head = sheet.CreateRow(r++);
                for (int j = 0; j < dgv.Columns.Count; j++)
                {
                    head.CreateCell(j).SetCellValue(dgv.Columns[j].HeaderText);
                    sheet.SetColumnWidth(j, Math.Min(dgv.Columns[j].Width * 40, 255 * 256));
                }
                foreach (DataGridViewRow row in dgv.Rows)
                {
                    if (row.IsNewRow)
                    {
                        continue;
                    }
                    IRow xrow = sheet.CreateRow(r++);
                    for (int j = 0; j < dgv.Columns.Count; j++)
                    {
                        object v = row.Cells[j].Value;
                        ICell cell = xrow.CreateCell(j);
                        if (v is float || v is int || v is double || v is decimal)
                        {
                            cell.SetCellValue(double.Parse(v.ToString()));
                        }
                        else
                        {
                            cell.SetCellValue(v == null ? "" : v.ToString());
                        }
                    }
                }
                if (extras != null)
                {
                    foreach (string t in extras)
                    {
                        sheet.CreateRow(r++).CreateCell(0).SetCellValue(t);
                    }
                }
                using (FileStream fs = File.Create(sfd.FileName))
                {
                    book.Write(fs);
                }
                new GarraRex.toast.Notification("导出成功!", 1700);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败?-" + ex.Message, "错误");
                return false;
            }
        }
    }
}
