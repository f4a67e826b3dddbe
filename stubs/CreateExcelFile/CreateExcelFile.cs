// Stand-in for the CreateExcelFile helper of the XLS export: one worksheet per DataTable, written with ClosedXML.
using System;
using System.Data;
using ClosedXML.Excel;

namespace NO_BriraTro.HponEXCEL
{
    public static class CreateExcelFile
    {
        /// <summary>Writes every table of the DataSet to an .xlsx file; false when the file can't be written.</summary>
        public static bool CreateExcelDocument(DataSet ds, string excelFilename)
        {
            try
            {
                using (var workbook = new XLWorkbook())
                {
                    foreach (DataTable table in ds.Tables)
                        workbook.Worksheets.Add(table, string.IsNullOrEmpty(table.TableName) ? "Sheet" + (workbook.Worksheets.Count + 1) : table.TableName);
                    workbook.SaveAs(excelFilename);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
