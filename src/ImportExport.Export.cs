using System;
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;

namespace ObsaTra
{
    internal static partial class ImportExport
    {
        /// <summary>
        /// Writes the lines (';'-separated values) as a CSV file. False on an error.
        /// </summary>
        internal static bool ExportCsv(List<string> lines, string fileName)
        {
            try
            {
                File.WriteAllLines(fileName, lines, new UTF8Encoding(true));
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "ImportExport.ExportCsv " + fileName + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the lines (';'-separated values) as the first sheet of an Excel workbook (xlsx),
        /// every value as text. False on an error.
        /// </summary>
        internal static bool ExportXlsx(List<string> lines, string fileName)
        {
            try
            {
                StringBuilder rows = new StringBuilder();
                for (int row = 0; row < lines.Count; row++)
                {
                    rows.Append("<row r=\"" + (row + 1) + "\">");
                    foreach (string value in lines[row].Split(';'))
                    {
                        rows.Append("<c t=\"inlineStr\"><is><t xml:space=\"preserve\">" + SecurityElement.Escape(value) + "</t></is></c>");
                    }
                    rows.Append("</row>");
                }

                const string xmlHead = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>";
                Dictionary<string, string> parts = new Dictionary<string, string>
                {
                    ["[Content_Types].xml"] = xmlHead + "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                        + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>"
                        + "<Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                        + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                        + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>",
                    ["_rels/.rels"] = xmlHead + "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                        + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>",
                    ["xl/workbook.xml"] = xmlHead + "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">"
                        + "<sheets><sheet name=\"Export\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>",
                    ["xl/_rels/workbook.xml.rels"] = xmlHead + "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                        + "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>",
                    ["xl/worksheets/sheet1.xml"] = xmlHead + "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>"
                        + rows + "</sheetData></worksheet>",
                };

                using (ZipOutputStream zip = new ZipOutputStream(File.Create(fileName)))
                {
                    foreach (KeyValuePair<string, string> part in parts)
                    {
                        byte[] data = Encoding.UTF8.GetBytes(part.Value);
                        zip.PutNextEntry(new ZipEntry(part.Key) { Size = data.Length });
                        zip.Write(data, 0, data.Length);
                        zip.CloseEntry();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogWriter.Instance.Log(MessageType.ERROR, "ImportExport.ExportXlsx " + fileName + ": " + ex.Message);
                return false;
            }
        }
    }
}
