// Stand-in for the old Excel reader interface, handed on to the ExcelDataReader package.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Excel
{
	public interface IExcelDataReader : IDisposable
	{
		string Name { get; }
		bool NextResult();
		bool Read();
		string GetString(int i);
	}

	public static class ExcelReaderFactory
	{
		public static IExcelDataReader CreateOpenXmlReader(Stream stream)
		{
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); // the package asks for code page 1252 even for .xlsx
			return new Reader(global::ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(stream));
		}

		private class Reader : IExcelDataReader
		{
			private readonly global::ExcelDataReader.IExcelDataReader m_reader;
			public Reader(global::ExcelDataReader.IExcelDataReader reader) { m_reader = reader; }
			public string Name { get { return m_reader.Name; } }
			public bool NextResult() { return m_reader.NextResult(); }
			public bool Read() { return m_reader.Read(); }
			// A cell's text whatever its type; null for an empty cell.
			public string GetString(int i) { object v = m_reader.GetValue(i); return v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture); }
			public void Dispose() { m_reader.Dispose(); }
		}
	}
}
