using UnityEngine;

/// <summary>
/// Creates level data XML string and sends it to server.
/// </summary>
public class UploadToServer : MonoBehaviour
{
	private string phpUrl = "http://levels.example/api/upload2.php";
	/// <summary>
	/// Public so UI code can poll progress; status starts as an empty string.
	/// </summary>
	public bool uploading = false;
	public string status = "";
	
	public void Upload (string fileName, string text)
	{
	}
}
