// Crystal Reports stand-in: Crystal Reports is a report renderer that no registry serves, so this holds
// only the members the order pages call. The report file is read but its layout is not interpreted: the
// report shows its data tables, each as its name, its column names and its rows, as an HTML table for
// the web viewer or as text lines in a one-page PDF written here.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Web.UI;
using CrystalDecisions.Shared;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("CrystalDecisions.Web")]

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument
	{
		private DataSet dataSource;

		public void Load(string filename)
		{
			File.ReadAllBytes(filename);
		}

		public void SetDataSource(DataSet dataSet)
		{
			this.dataSource = dataSet;
		}

		public Stream ExportToStream(ExportFormatType formatType)
		{
			StringBuilder content = new StringBuilder("BT /F1 10 Tf 40 810 Td 14 TL");
			foreach (string[] line in Lines())
			{
				content.Append(" (" + String.Join("   ", line).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") '");
			}
			content.Append(" ET");
			string[] objects = {
				"<< /Type /Catalog /Pages 2 0 R >>",
				"<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
				"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
				"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
				"<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream" };
			// every object's byte offset goes into the cross-reference table
			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			StringBuilder xref = new StringBuilder("xref\n0 6\n0000000000 65535 f \n");
			for (int i = 0; i < objects.Length; i++)
			{
				xref.Append(pdf.Length.ToString("D10") + " 00000 n \n");
				pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
			}
			pdf.Append(xref + "trailer\n<< /Size 6 /Root 1 0 R >>\nstartxref\n" + pdf.Length + "\n%%EOF\n");
			return new MemoryStream(Encoding.GetEncoding("iso-8859-1").GetBytes(pdf.ToString()));
		}

		internal void Render(HtmlTextWriter writer)
		{
			writer.Write("<table border=\"1\">");
			foreach (string[] line in Lines())
			{
				writer.Write("<tr>");
				foreach (string cell in line)
				{
					writer.Write("<td>");
					writer.WriteEncodedText(cell);
					writer.Write("</td>");
				}
				writer.Write("</tr>");
			}
			writer.Write("</table>");
		}

		private ArrayList Lines()
		{
			ArrayList lines = new ArrayList();
			foreach (DataTable table in this.dataSource.Tables)
			{
				lines.Add(new string[] { table.TableName });
				string[] names = new string[table.Columns.Count];
				for (int i = 0; i < names.Length; i++)
				{
					names[i] = table.Columns[i].ColumnName;
				}
				lines.Add(names);
				foreach (DataRow row in table.Rows)
				{
					lines.Add(Array.ConvertAll<object, string>(row.ItemArray, Convert.ToString));
				}
			}
			return lines;
		}
	}
}
