/*
 * A helper screen with two parts. Two number fields feed Activate, which turns them into an
 * activation string shown in an editable field. An Encrypt button DES-encrypts a fixed run of
 * numbered image files into new files.
 */
using UnityEngine;

using System.IO;
using System.Security.Cryptography;
using System.Text;

public class TestMainCamera : MonoBehaviour {
	
	private string stringFirstSegment;
	private string stringSecendSegment;
	private string stringActivationCode;
	// Use this for initialization
	void Start () 
	{
		stringFirstSegment = string.Empty;
		stringSecendSegment = string.Empty;
		stringActivationCode = string.Empty;
	}
	
	/// <summary>
	/// Computes 7a² + 2b² + 3(7a - 2b). Results below 100000000 get 100000000 added, then three
	/// letters are inserted at string positions 1, 3 and 6, each one 'a' plus a value mod 25.
	/// Example with a = 1, b = 1: 24 becomes 100000024, then 1a00000024, 1a0c0000024 and
	/// 1a0c00f00024. int.Parse throws on empty or non-numeric fields.
	/// </summary>
	void Activate()
	{
		int firstSegment = int.Parse(stringFirstSegment);
		int secondSegment = int.Parse(stringSecendSegment);
		long activationNumber = 7 * (firstSegment * firstSegment) + 2 * (secondSegment * secondSegment) + 3 * (7 * firstSegment - 2 * secondSegment);
		
		if(activationNumber / 100000000 < 1)
		{
			activationNumber += 100000000;
		}
		
		stringActivationCode = activationNumber.ToString();
		
		stringActivationCode = stringActivationCode.Insert(1, char.ConvertFromUtf32(97 + (Mathf.Abs(firstSegment - secondSegment) % 25)));
		stringActivationCode = stringActivationCode.Insert(3, char.ConvertFromUtf32(97 + (Mathf.Abs(firstSegment + secondSegment) % 25)));
		stringActivationCode = stringActivationCode.Insert(6, char.ConvertFromUtf32(97 + (Mathf.Abs(2 * firstSegment + 3 * secondSegment) % 25)));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnGUI()
	{
		GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.1f, Screen.width * 0.2f, Screen.height * 0.1f), "Enter First Segment");
		stringFirstSegment = GUI.TextField(new Rect(Screen.width * 0.35f, Screen.height * 0.1f, Screen.width * 0.2f, Screen.height * 0.1f), stringFirstSegment);
		
		GUI.Label(new Rect(Screen.width * 0.1f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.1f), "Enter Second Segment");
		stringSecendSegment = GUI.TextField(new Rect(Screen.width * 0.35f, Screen.height * 0.25f, Screen.width * 0.2f, Screen.height * 0.1f), stringSecendSegment);
		
		if(GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.1f), "Activate"))
			Activate();
		stringActivationCode = GUI.TextField(new Rect(Screen.width * 0.35f, Screen.height * 0.4f, Screen.width * 0.2f, Screen.height * 0.1f), stringActivationCode);
		
		if(GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.6f, Screen.width * 0.2f, Screen.height * 0.1f), "Encrypt"))
		{
			// Each of the 43 files is loaded through WWW by spinning until progress reaches 1. It
			// is then encrypted with DES, using the same byte array as key and IV, and written
			// under the same number with a .aqsa extension.
			for(int i = 0; i < 43; i ++)
			{
				WWW test = new WWW("file://G:/Telnotia/Aqsa/Assets/Resources/Textures/Books/ViolationsAndDangerouses/" + (i + 1).ToString() + ".png");
				
				while(test.progress < 1.0f)
				{
				}
				
				byte[] bytes = ASCIIEncoding.ASCII.GetBytes("CHANGEME");
				
				DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
				
				MemoryStream stream = new MemoryStream();
			
				CryptoStream cryptoStream = new CryptoStream(stream, provider.CreateEncryptor(bytes, bytes), CryptoStreamMode.Write);
				
				cryptoStream.Write(test.bytes, 0, test.bytes.Length);
		
				cryptoStream.FlushFinalBlock();
				
				System.IO.File.WriteAllBytes("G:\\Telnotia\\AqsaPC\\Books\\ViolationsAndDangerouses\\" + (i + 1).ToString() + ".aqsa",stream.ToArray());
			}
		}
	}
}
