/*
 * StickerData records a sticker's position and animation frame. BookBehaviour holds the book's
 * sounds, scene references and drag state, plus a static list of stickers.
 */
using UnityEngine;
using System.Collections.Generic;

//this class is used for stash the sticker's information.
public class StickerData
{
	public float x;
	public float y;
	public float z;
	public int frame;
}

//this class defines every behaviour related to the Book
public class BookBehaviour : MonoBehaviour
{
	public AudioClip pickup;
	public AudioClip drop;
	public AudioClip remove;
	
	Transform[] rewards;
	
	Transform trashBin;
	Transform draggingReward;
    
	BoxCollider area1;
	BoxCollider area2;
	Camera prevCam;
	
	Camera camera;
	
	ParticleEmitter placedParticles;
	float countdownStart = -1;
	
	Transform book;
	
	UnityInputDetectorBehaviour backButton;
	float outDelay = -1;
	/// <summary>
	/// addMode and present are static, so their values carry over to the next book instance and
	/// into later scenes.
	/// </summary>
	private static bool addMode = false;
        
    /// <summary>
    /// Static, so every BookBehaviour sees the same list and the list outlives scene loads.
    /// </summary>
    public static List<StickerData> stickers = new List<StickerData>();
	
	Transform console;
	
	static bool present = false;
    
    /// <summary>
    /// StickerData does not override equality, so lookups match by reference: only the exact
    /// objects stored in stickers find their Transform.
    /// </summary>
    Dictionary<StickerData, Transform> data2sticker = new Dictionary<StickerData, Transform>();

    bool rewardIsDragged = false;

    public static void showBook(bool forAdding)
	{
	}

	// Use this for initialization
	void Start()
    {
	}

	void setOpenTrashBin(bool open)
	{
	}

	void toggleTrashbin(bool on)
	{
	}
	
	void onStarHit()
	{
    }

	void onStarsDone()
	{
	}
	
	void Update()
	{
    }
	
	
	void closeBook()
	{
	}
	
	void OnTouch(UnityInputDetectorTouch touch)
	{
	}
	
	void OnTouchReleaseAnywhere(UnityInputDetectorTouch touch)
	{
    }
	
	void saveSticker(Transform sticker)
	{
	}
	
	void removeSticker(Transform sticker)
	{
	}
		
	void toggleStickers(bool on)
	{
	}
	
	void OnDestroy()
	{
	}
}
