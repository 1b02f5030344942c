/*
 * Moves DataSet contents, schema included, between XML files or strings and back. Writers emit the
 * schema inline, in UTF-16. Readers use ReadSchema with external resolution turned off, so each
 * read rebuilds the tables and columns that the matching write recorded.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace BrivaTor.Utils
{
	class XMLFile
	{
		/// <summary>
		/// 读取XMLl文件
		/// </summary>
		/// <param name="argFileName">文件名</param>
		static public DataSet ReadFromXmlFile(string argFileName)
		{
			try
			{
				//设定XMl文件路径
				string filePathName = argFileName;

				//XML文件存在
				if(File.Exists(filePathName))
				{
					DataSet ds = new DataSet();
				
					//文件流（读取出错时也关闭）
					using (FileStream fs = new FileStream(filePathName,FileMode.Open))
					{
						//文本读取流
						XmlTextReader xtr = new XmlTextReader(fs);
						xtr.XmlResolver = null;
				
						ds.ReadXml(xtr,XmlReadMode.ReadSchema);
				
						xtr.Close();
					}

					return ds;
				}
				else
				{
					// A missing file yields null rather than an empty DataSet, so callers need to
					// check for it.
					return null;
				}
			}
			catch(Exception err)
			{
				throw err;
			}
		}

		/// <summary>
		/// 写入XML文件
		/// </summary>
		/// <param name="argFileName">文件名</param>
		/// <param name="ds">写入数据</param>
		static public void WriteToXmlFile(string argFileName,DataSet ds)
		{
			try
			{
				//设定XMl文件路径
				string filePathName = argFileName;

				//删除存在的文件
				if(File.Exists(filePathName))
				{
					// The old file is removed before the data check, so a null or table-less
					// DataSet leaves no file at all instead of the previous contents.
					File.Delete(filePathName);
				}
				
				//有数据
				if(ds != null && ds.Tables.Count > 0)
				{
					//文件流
					FileStream fs = new FileStream(filePathName,FileMode.CreateNew);
			
					//文本写入流
					XmlTextWriter xtw = new XmlTextWriter(fs,System.Text.Encoding.Unicode);
			
					// WriteSchema puts the table definitions inline, so ReadFromXmlFile can
					// rebuild the columns and their types.
					ds.WriteXml(xtw,XmlWriteMode.WriteSchema);
			
					xtw.Close();
				}
			}
			catch(Exception err)
			{
				throw err;
			}
		}

		/// <summary>
		/// 将DataSet转换为XML字符串
		/// </summary>
		static public string ConvertDataSetToXML(DataSet xmlDS)
		{
			MemoryStream stream = null;
			XmlTextWriter writer = null;
			try
			{
				stream = new MemoryStream();//读入流
				//不写字节顺序标记，返回的字符串直接以 XML 开头
				writer = new XmlTextWriter(stream, new UnicodeEncoding(false, false));
				xmlDS.WriteXml(writer, XmlWriteMode.WriteSchema);
				// The whole stream is copied out after rewinding and decoded as UTF-16
				// little-endian to match the writer; Trim drops any surrounding whitespace.
				int count = (int)stream.Length;
				byte[] arr = new byte[count];
				stream.Seek(0, SeekOrigin.Begin);
				stream.Read(arr, 0, count);
				UnicodeEncoding utf = new UnicodeEncoding();
				return utf.GetString(arr).Trim();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if( writer != null)
					writer.Close();
			}
		}

		/// <summary>
		/// 将XML类型的字符串转换为DataSet
		/// </summary>
		static public DataSet ConvertXMLToDataSet(string xmlData)
		{
			System.IO.StringReader  stream = null;
			XmlTextReader reader = null;
			try
			{
				DataSet xmlDS = new DataSet();
				stream = new StringReader(xmlData);
				reader = new XmlTextReader(stream);
				reader.XmlResolver = null;
				// ReadSchema builds the tables from the inline schema that ConvertDataSetToXML
				// writes, so the two methods form a round trip.
				xmlDS.ReadXml(reader, XmlReadMode.ReadSchema);
				return xmlDS;
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if( reader != null) reader.Close();
			}
		}
	}   
}
