using UnityEngine;
using System.Xml;

/// <summary>
/// Reads the game's XML data file, loaded as the resource "ObjectiveData".
/// </summary>
public class LoadObjectiveXMLData
{
	/// <summary>
	/// The address stored under this name.
	/// </summary>
	public static string UrlName(string name)
	{
		TextAsset _data = (TextAsset) Resources.Load("ObjectiveData");
		XmlDocument _xml = new XmlDocument();
		_xml.LoadXml(_data.text);
		
		return _xml.SelectSingleNode("/ObjectiveData/Url[@name='" + name + "']").InnerText;
	}
}
