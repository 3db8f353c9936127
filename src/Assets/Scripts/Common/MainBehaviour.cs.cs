/*
 * Drives the restaurant scene. It gathers and orders the chairs and sits, restores saved animals
 * through DataPersistence, walks waiting animals from their sits to free chairs, and turns a tap
 * on a seated animal into a mini-game load through the Loading scene. New animals are drawn from
 * two static lists that persist across scene loads: a bag of animal types drawn without
 * replacement and a queue of game types, each refilled when it runs empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

//this class defines the main behaviour of the game
public class MainBehaviour : MonoBehaviour
{
	public enum MainGameState{
		Splash,
		Option,
		Free,
		UserFingerDragScene,
		InSceneMiniGame,
		DragPatient,
		PlayMiniGame
	}
	public MainGameState state = MainGameState.Free;
	
	
	BuildingScrollingBehaviour buildingScrolling;
	
	CarSetBehaviour carSet;
	
	public List<GameObject> allAnimals;
	
	
	public AudioClip clickSound;
	
	
	
	public ChairBehaviour[] allChairs;
	public SitBehaviour[] allSits;
	
	TrashBinSetBehaviour trashBinSet;
	DishBinBehaviour[] allDishBins;
	TableBehaviour[] tables;

	/// <summary>
	/// These lists are static so their draw order survives leaving and re-entering the scene; they
	/// are filled only on the first Start.
	/// </summary>
	static List<RestaurantClientBehaviour.GameType> playList = null;
	static List<MiniGameAnimalType> animalList = null;
    
    static string minigameOverride = null;
    
    static bool firstRun = true;

    bool ignoreTouch = false;

    // Use this for initialization
    void Start()
    {
		carSet = (CarSetBehaviour)FindObjectOfType(typeof(CarSetBehaviour));
		allChairs = (ChairBehaviour[])FindObjectsOfType(typeof(ChairBehaviour));
		allSits = (SitBehaviour[])FindObjectsOfType(typeof(SitBehaviour));
		// Sorting by id lets allChairs[chairId] and allSits[sitId] index directly, which
		// DataPersistence and the seating code rely on, so this sort must run before loadData.
		System.Array.Sort(allChairs, (a, b) => a.chairId - b.chairId);
		System.Array.Sort(allSits, (a, b) => a.sitId - b.sitId);
		if(firstRun)
			firstRunInit();
		DataPersistence.shareDataPersistence().loadData();
		putWaitingAnimalToSit();
		registerListenedObjects();
	}
	
	void registerListenedObjects()
    {
	}
	
	void firstRunInit()
	{
		resetAnimalList();
		resetPlayList();
		firstRun = false;
	}
	
	void resetAnimalList()
	{
		animalList = new List<MiniGameAnimalType>((MiniGameAnimalType[])System.Enum.GetValues(typeof(MiniGameAnimalType)));
	}

	void resetPlayList()
	{
		playList = new List<RestaurantClientBehaviour.GameType>((RestaurantClientBehaviour.GameType[])System.Enum.GetValues(typeof(RestaurantClientBehaviour.GameType)));
		removeNotWantedGames();
	}

	void removeNotWantedGames()
	{
    }

	void Update()
	{
	}
	
	void FreeUpdate()
	{
	}

    public static void setOverrideMinigame(string minigameSuffix)
    {
	}
    
    void checkMinigameOverride(RestaurantClientBehaviour touchedRestaurantClient)
    {
    }
	
	void OnTouchRelease(UnityInputDetectorTouch touch)
	{
		// Only a seated animal (chairId >= 0) in the Free state starts a game, and ignoreTouch
		// blocks a second tap while the first game is loading.
		if(state != MainGameState.Free || ignoreTouch)
			return;
		RestaurantClientBehaviour restaurantClient = touch.gameObject.GetComponent<RestaurantClientBehaviour>();
		if(restaurantClient != null && restaurantClient.chairId >= 0)
			doRestaurantClientAction(restaurantClient);
	}

	void doRestaurantClientAction(RestaurantClientBehaviour restaurantClient)
    {
		ignoreTouch = true;
		AudioSource.PlayClipAtPoint(clickSound, transform.position);
		DataStore.shareDataStore().storeData(restaurantClient);
		startGame(restaurantClient.gameType);
	}

	void moveAnimalFromSitToRandomChair(RestaurantClientBehaviour restaurantClient, List<ChairBehaviour> freeChairs)
	{
		// Random.Range excludes its upper bound, so any index of a non-empty list can be chosen.
		// Removing the chair stops a later animal in the same pass from picking it.
		ChairBehaviour chair = freeChairs[Random.Range(0, freeChairs.Count)];
		freeChairs.Remove(chair);
		restaurantClient.transform.parent = chair.transform;
		Hashtable param = new Hashtable();
		param.Add(MoveObject3D.parameterNameEndPosition, chair.transform.position);
		param.Add(MoveObject3D.parameterNameTime, 1f);
		param.Add(MoveObject3D.parameterNameCompletionDelegate, (MoveObject3D.CompletionDelegate)delegate { OnAnimalMoveToChairFromSit(new object[] { restaurantClient, chair }); });
		restaurantClient.gameObject.AddComponent<MoveObject3D>().MoveEndPosition(param);
	}

	void makeSitFree(int sitId)
	{
		allSits[sitId].hasAnimalOn = false;
	}

	void startGame(RestaurantClientBehaviour.GameType gameType)
    {
		// The scene name is the game type's enum name, so each GameType value needs a scene with
		// that name.
		state = MainGameState.PlayMiniGame;
		DataPersistence.shareDataPersistence().saveData();
		LoadingScreenBehaviour.nextScene = gameType.ToString();
		Application.LoadLevel("Loading");
	}

	void OnAnimalMoveToChairFromSit(object paramsObject)
	{
		RestaurantClientBehaviour restaurantClient = (RestaurantClientBehaviour)((object[])paramsObject)[0];
		ChairBehaviour chair = (ChairBehaviour)((object[])paramsObject)[1];
		makeSitFree(restaurantClient.sitId);
		restaurantClient.sitId = -1;
		// A non-negative chairId makes the animal tappable, and from now on it is saved under
		// inChair.
		restaurantClient.chairId = chair.chairId;
		chair.setHasAnimal(true);
		restaurantClient.thinkingCloud.GetComponent<ThinkingCloudBehaviour>().showCloud();
		restaurantClient.playHungrySound();
	}

	// Check if there is a need to reset the candidate animals
	void tryResetAnimalList(){
		if(animalList.Count == 0)
			resetAnimalList();
	}

	// Select randomly an animal and bring it to the sit on the main floor.
	public void tryToAddNewAnimal(){
		tryResetAnimalList();
		MiniGameAnimalType animalType = animalList[Random.Range(0, animalList.Count)];
		animalList.Remove(animalType);
		if(playList.Count == 0)
			resetPlayList();
		// Prefabs are indexed by the type's value minus one, so a type with value 1 uses
		// allAnimals[0].
		RestaurantClientBehaviour restaurantClient = ((GameObject)Instantiate(allAnimals[(int)animalType - 1])).GetComponent<RestaurantClientBehaviour>();
		restaurantClient.animalType = animalType;
		restaurantClient.gameType = playList[0];
		playList.RemoveAt(0);
		// Every client is visited, the new one included, so the new id ends up above every other
		// client's id.
		foreach(RestaurantClientBehaviour other in FindObjectsOfType(typeof(RestaurantClientBehaviour)))
			restaurantClient.clientId = System.Math.Max(restaurantClient.clientId, other.clientId + 1);
		bringByCar(restaurantClient);
	}

	// 2014-02-21 모든 조건을 체크해서 새 동물을 나라의 어느 지점에서 가지고 와서 식탁의 의자로 옮긴다.
	void bringByCar(RestaurantClientBehaviour restaurantClient){
		// The first free sit in id order is reserved before the car arrives. If no sit is free,
		// the animal is dropped and the car only passes by, although its type has already left the
		// bag.
		foreach(SitBehaviour sit in allSits)
		{
			if(!sit.hasAnimalOn)
			{
				sit.hasAnimalOn = true;
				restaurantClient.sitId = sit.sitId;
				carSet.attachPassengerAndCome(restaurantClient);
				return;
			}
		}
		Destroy(restaurantClient.gameObject);
		carSet.playPassBy();
	}

	// 2014-02-28 레스토랑에 동물이 아무도 없으면 대기중인 동물을 착륙시킨다. 차에서 내린 자리로 옮긴다. 식탁의 의자로 옮긴다.
	public void putWaitingAnimalToSit()
	{
		List<ChairBehaviour> freeChairs = new List<ChairBehaviour>();
		foreach(ChairBehaviour chair in allChairs)
			if(chair.GetComponentsInChildren<RestaurantClientBehaviour>().Length == 0)
				freeChairs.Add(chair);
		foreach(RestaurantClientBehaviour restaurantClient in FindObjectsOfType(typeof(RestaurantClientBehaviour)))
		{
			// Skips animals already in chairs (sitId -1) and any with a MoveObject3D attached,
			// which moveAnimalFromSitToRandomChair adds for the walk.
			if(restaurantClient.sitId < 0 || restaurantClient.GetComponent<MoveObject3D>() != null)
				continue;
			restaurantClient.transform.parent = allSits[restaurantClient.sitId].transform;
			restaurantClient.transform.localPosition = Vector3.zero;
			if(freeChairs.Count > 0)
				moveAnimalFromSitToRandomChair(restaurantClient, freeChairs);
		}
	}
	
	void OnDestroy()
	{
		// Leaving or unloading the scene writes the current state to disk.
		DataPersistence.shareDataPersistence().saveData();
	}
}
