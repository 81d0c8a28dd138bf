/*
 * Holds the editor settings and round-trips them through an XML file, replacing the whole struct
 * on load and saving as UTF-8.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using EBK3Editor;

public struct ConfigInformation
{
	public string TextEditor;

	//! 从 XML 加载
	public void LoadFromXMLFile(string filePath)
	{
		// A missing file leaves the current field values untouched.
		if (File.Exists(filePath)) {
			using (StreamReader reader = new StreamReader(filePath)) {
				XmlSerializer xs = new XmlSerializer(typeof(ConfigInformation));
				this = (ConfigInformation)xs.Deserialize(reader);
			}
		}
	}

	//! 序列化到 XML 文件
	public void SaveToXMLFile(string filePath)
	{
		// Passing false overwrites any existing file instead of appending to it.
		using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8)) {
			XmlSerializer xs = new XmlSerializer(typeof(ConfigInformation));
			xs.Serialize(writer, this);
		}
	}
}
