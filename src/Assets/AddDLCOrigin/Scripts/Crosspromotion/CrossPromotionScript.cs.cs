using UnityEngine;
using System.Xml;
using System.Collections.Generic;

/// <summary>
/// MonoBehaviour whose setup happens in Awake through Init; the static fields below belong to the
/// class, not to one instance.
/// </summary>
public class CrossPromotionScript : MonoBehaviour { 
	//XmlData
	public int gameId;
	public string bundleVersion;
	public string urlImage; //login image
	private string urlLink;//Free to Full version download link 
	private string urlLinkFullVersion; //Full version to appStore link
	private string mailurl;//send mail url
	private string facebooklikeurl;//facebook like url
	private string reviewUsLink;//reviewUs url
	private string XmlText;
	public bool hasLoaded; 
	private string errorInfo;

	private bool amazonAppStoreOverride = false;
	
    private Texture2D texture;
    /// <summary>
    /// Static, so uuid, sendAckUuid and pid are shared by every instance and outlive any one of
    /// them and its scene.
    /// </summary>
    private static string uuid;
	private bool firstload;
	private static bool sendAckUuid = false;
	private static string pid = null;
	private int textureRedownloads;
	private const int textureRedownloadsLimit = 3;

	Dictionary<SystemLanguage, string> customTextDictionary;

	private float xmlDataDownloadTime;
	private float textureDownloadTime;
	private int requestTimes;
	
	void Start () {
	}

	/// <summary>
	/// Awake rather than Start, so Init has run before any script's Start in the same scene.
	/// </summary>
	void Awake(){
		Init();
	}

	/// <summary>
    /// Update the textures if any changes.
    /// </summary>
	void Update () {

	}
	
	// Helper function which initializes static member variables.
	void Init(){

	}
	
	/// <summary>
	/// Call when Application Quit or Parent Screen.
	/// </summary>
	/// 
	void OnApplicationPause (){

	}

	void OnApplicationQuit  (){

	}

	/// <param name="gId">Gid.</param>
	/// <param name="pId">P identifier.</param>
	/// <param name="sIp">S ip.</param>
	public void CheckInit(string gId, string pId, string sIp){

	}

	/// <summary>
	/// Back up the original xml file.
	/// </summary>
	public void SetVarToDefault(){
	}
	
	/// <summary>
    /// Parses the XM.
    /// </summary>
    /// <param name="www">WWW.</param>
	void ParseXMLData(WWW www){

	}
	
	/// <summary>
    /// Sends the ack UUID.
    /// </summary>
	void SendUuidAck()
	{

	}


}
