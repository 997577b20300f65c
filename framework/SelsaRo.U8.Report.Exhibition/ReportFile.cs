using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.Report.Exhibition
{
	/// <summary>
	/// A report kept in files, as IDesignerServer.OpenReport(filename) reads it back: the data set
	/// (XML with its schema) in the file itself, and beside it one layout per report, named after
	/// the file up to and including its dot plus the index and ".EXF" (rep.xml: rep.0.EXF for the
	/// report, rep.1.EXF... for its sub-reports, by Index + 1).
	/// </summary>
	public static class ReportFile
	{
		public static string LayoutFile(string filename, int index)
		{
			int lastpos = filename.LastIndexOfAny(new char[] { '\\', '/' });
			int pos = filename.LastIndexOf(".");
			string prefix = pos > lastpos ? filename.Substring(0, pos + 1) : filename + ".";
			return prefix + index + ".EXF";
		}

		public static void Save(Report report, string filename)
		{
			report.DataSet.WriteXml(filename, XmlWriteMode.WriteSchema);
			ISerializeServer.ToFile(report.Layout, LayoutFile(filename, 0));
			foreach (Drawing d in report.Layout.Drawings)
			{
				SubReportRect sub = d as SubReportRect;
				if (sub == null)
					continue;
				ISerializeServer layout = (ISerializeServer)report.SubLayouts[(sub.Index + 1).ToString()];
				if (layout == null && sub.ReportIdentifier != null && sub.ReportIdentifier.Guid != Guid.Empty && report.Layout.ConnString != null)
					layout = IBaseSerialize.LoadFromDatabaseByGuid(report.Layout.ConnString, sub.ReportIdentifier.Guid);
				if (layout != null)
					ISerializeServer.ToFile(layout, LayoutFile(filename, sub.Index + 1));
			}
		}
	}
}
