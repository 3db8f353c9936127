using UnityEngine;
using System.Collections.Generic;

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
	
	
	
	ChairBehaviour[] allChairs;
	SitBehaviour[] allSits;
	
	TrashBinSetBehaviour trashBinSet;
	DishBinBehaviour[] allDishBins;
	TableBehaviour[] tables;

	static List<RestaurantClientBehaviour.GameType> playList = null;
	static List<MiniGameAnimalType> animalList = null;
    
    static string minigameOverride = null;
    
    static bool firstRun = true;

    bool ignoreTouch = false;

    // Use this for initialization
    void Start()
    {
	}
	
	void registerListenedObjects()
    {
	}
	
	void firstRunInit()
	{
	}
	
	void resetAnimalList()
	{
	}

	void resetPlayList()
	{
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
	}

	void doRestaurantClientAction(RestaurantClientBehaviour restaurantClient)
    {
	}

	void moveAnimalFromSitToRandomChair(RestaurantClientBehaviour restaurantClient, List<ChairBehaviour> freeChairs)
	{
	}

	void makeSitFree(int sitId)
	{
	}

	void startGame(RestaurantClientBehaviour.GameType gameType)
    {
	}

	void OnAnimalMoveToChairFromSit(object paramsObject)
	{
	}

	// Check if there is a need to reset the candidate animals
	void tryResetAnimalList(){
	}

	// Select randomly an animal and bring it to the sit on the main floor.
	public void tryToAddNewAnimal(){
	}

	// 2014-02-21 모든 조건을 체크해서 새 동물을 나라의 어느 지점에서 가지고 와서 식탁의 의자로 옮긴다.
	void bringByCar(RestaurantClientBehaviour restaurantClient){

	}

	// 2014-02-28 레스토랑에 동물이 아무도 없으면 대기중인 동물을 착륙시킨다. 차에서 내린 자리로 옮긴다. 식탁의 의자로 옮긴다.
	public void putWaitingAnimalToSit()
	{
	}
	
	void OnDestroy()
	{
	}
}
