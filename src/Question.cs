/*
 * Loads quiz questions from six XML text assets into one inner list per category. getQuestions
 * returns an outer list indexed by the category constants. Arabize rewrites a question's strings
 * in place, and getQuestions does not call it.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

public class Question
{
	/// <summary>
	/// Category indices into the outer list that getQuestions returns.
	/// </summary>
	public const int AQSA_UNDER_OCCUPATION = 0;
	public const int PRAYING_PLACES = 1;
	public const int AQSA_WALL = 2;
	public const int ABOUT_AQSA = 3;
	public const int ABOUT_PRAYING_AT_AQSA = 4;
	public const int AQSA_LANDMARKS = 5;
	[XmlAttribute("id")]
	public int id;
	[XmlAttribute("right_answer")]
	public int rightAnswer;
	[XmlElement("title")]
	public string title;
	[XmlElement("content")]
	public string content;
	[XmlElement("additional_info")]
	public string additionalInfo;
	[XmlArrayItem("answer")]
	public List<string> answers;

	public Question()
	{
	}

	/// <summary>
	/// Each field is converted only when present, so questions without content, additional info or
	/// answers pass through. The second argument is 50 for title and content, 64 for additional
	/// info and 81 for each answer.
	/// </summary>
	public void Arabize()
	{
		if (this.title != null)
		{
			this.title = ArabicBidi.convert(this.title, 50);
		}
		if (this.content != null)
		{
			this.content = ArabicBidi.convert(this.content, 50);
		}
		if (this.additionalInfo != null)
		{
			this.additionalInfo = ArabicBidi.convert(this.additionalInfo, 64);
		}
		if (this.answers != null)
		{
			for (int i = 0; i < this.answers.Count; i++)
			{
				this.answers[i] = ArabicBidi.convert(this.answers[i], 81);
			}
		}
	}

	public static List<List<Question>> getQuestions()
	{
		List<List<Question>> list = new List<List<Question>>(6);
		// One serializer for List<Question> is reused for all six files.
		XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<Question>));
		TextReader textReader;
		TextAsset textAsset = (TextAsset)Resources.Load("Data/AqsaUnderOccupation", typeof(TextAsset));
		textReader = new StringReader(textAsset.text);
		// Inserting at an index equal to the current Count appends, so these calls must stay in
		// ascending constant order. Inserting at AQSA_WALL while the list holds one item would
		// throw.
		list.Insert(AQSA_UNDER_OCCUPATION, (List<Question>)xmlSerializer.Deserialize(textReader));
		// Each asset is released once its questions have been deserialized.
		Resources.UnloadAsset(textAsset);
		textAsset = (TextAsset)Resources.Load("Data/PrayingPlaces", typeof(TextAsset));
		textReader = new StringReader(textAsset.text);
		list.Insert(PRAYING_PLACES, (List<Question>)xmlSerializer.Deserialize(textReader));
		Resources.UnloadAsset(textAsset);
		textAsset = (TextAsset)Resources.Load("Data/AqsaWall", typeof(TextAsset));
		textReader = new StringReader(textAsset.text);
		list.Insert(AQSA_WALL, (List<Question>)xmlSerializer.Deserialize(textReader));
		Resources.UnloadAsset(textAsset);
		textAsset = (TextAsset)Resources.Load("Data/AboutAqsa", typeof(TextAsset));
		textReader = new StringReader(textAsset.text);
		list.Insert(ABOUT_AQSA, (List<Question>)xmlSerializer.Deserialize(textReader));
		Resources.UnloadAsset(textAsset);
		textAsset = (TextAsset)Resources.Load("Data/AboutPrayingAtAqsa", typeof(TextAsset));
		textReader = new StringReader(textAsset.text);
		list.Insert(ABOUT_PRAYING_AT_AQSA, (List<Question>)xmlSerializer.Deserialize(textReader));
		Resources.UnloadAsset(textAsset);
		textAsset = (TextAsset)Resources.Load("Data/AqsaLandmarks", typeof(TextAsset));
		textReader = new StringReader(textAsset.text);
		list.Insert(AQSA_LANDMARKS, (List<Question>)xmlSerializer.Deserialize(textReader));
		Resources.UnloadAsset(textAsset);
		return list;
	}
}
