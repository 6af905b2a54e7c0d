/*
 * Loads lists of titled, paged information entries from XML text assets and converts their text
 * for display. It can also find an entry by its node string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public class Information
{
	[XmlElement("title")]
	public string title;
	[XmlElement("node")]
	public string node;
	[XmlArrayItem("page")]
	public List<string> pages;

	public Information()
	{
	}

	/// <summary>
	/// Newlines inside a page become spaces before conversion. The title is converted with 50 as
	/// the second argument and pages with 67.
	/// </summary>
	public void Arabize()
	{
		this.title = ArabicBidi.convert(this.title, 50);
		for (int i = 0; i < this.pages.Count; i++)
		{
			this.pages[i] = this.pages[i].Replace("\n", " ");
			this.pages[i] = ArabicBidi.convert(this.pages[i], 67);
		}
	}

	public static List<Information> getInformation(InformationType informationType)
	{
		TextAsset textAsset = null;
		// Each InformationType selects one Resources text file. Its text is read as a
		// List<Information>.
		switch (informationType)
		{
		case InformationType.OUTDOOR:
			textAsset = (TextAsset)Resources.Load("Data/OutdoorInfos", typeof(TextAsset));
			break;
		case InformationType.MARWANY:
			textAsset = (TextAsset)Resources.Load("Data/MarwanyInfos", typeof(TextAsset));
			break;
		case InformationType.OLD:
			textAsset = (TextAsset)Resources.Load("Data/OldInfos", typeof(TextAsset));
			break;
		case InformationType.QBLY:
			textAsset = (TextAsset)Resources.Load("Data/QblyInfos", typeof(TextAsset));
			break;
		case InformationType.QUBA:
			textAsset = (TextAsset)Resources.Load("Data/QubaInfos", typeof(TextAsset));
			break;
		}
		XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Information>));
		TextReader textReader = new StringReader(textAsset.text);
		return (List<Information>)xmlSerializer.Deserialize(textReader);
	}

	/// <summary>
	/// Linear search that returns the index of the first entry whose node equals the given string,
	/// or -1 if none does.
	/// </summary>
	public static int getInformationIndexByNode(List<Information> listInformation, string node)
	{
		for (int i = 0; i < listInformation.Count; i++)
		{
			if (listInformation[i].node.Equals(node))
			{
				return i;
			}
		}
		return -1;
	}
}
