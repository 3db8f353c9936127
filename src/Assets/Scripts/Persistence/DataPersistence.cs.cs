using UnityEngine;
using System.Xml;

public class DataPersistence
{
	const string gameDataStr = "GameData";
	const string userStatisticsStr = "UserStatistics";
	const string stickerStr = "Stickers";
	const string onSitStr = "onSit";
	const string inChairStr = "inChair";
	const string lastFloorStr = "lastFloorIndex";
	const string trashStr = "trash";
	const string dirtyPlatesStr = "dirtyPlates";
	
	MainBehaviour mainBehaviour;

	DirtyPlatesGameBehaviour dirtyPlatesGame;

	static DataPersistence dataPersistence = null;

	public static DataPersistence shareDataPersistence()
	{
		if(dataPersistence == null)
		{
			dataPersistence = new DataPersistence();
		}
		dataPersistence.mainBehaviour = (MainBehaviour)Object.FindObjectOfType(typeof(MainBehaviour));
		dataPersistence.dirtyPlatesGame = (DirtyPlatesGameBehaviour)Object.FindObjectOfType(typeof(DirtyPlatesGameBehaviour));
		return dataPersistence;
	}

	DataPersistence(){

	}

	public void miniGameUpdate(bool miniGameIsFinished){

	}

	void updateDirtyPlates(XmlDocument xmlDocument)
	{
	}

	void saveDirtyPlatesInformation(XmlDocument xmlDocument, XmlElement elementDirtyPlates)
	{

	}

	// Saves the informations about animal on sit and animal in chair
	public void saveData()
	{
	}

	void loadDirtyPlatesInformation(XmlDocument xmlDocument)
	{
	}

	// Loads informations and setup the game scene
	public void loadData()
	{
	}

	// Save the animal information in the XmlDocument
	// If miniGameIsFinished == true we append the information of a new animal that wait to be served
	void cleanupAnimalsInformation(XmlDocument xmlDocument, bool miniGameIsFinished){

	}

	void saveXmlDocument(XmlDocument xmlDocument)
	{
	}

	// Save animal's information in storage.
	void appendAnimalsInformation(XmlDocument xmlDocument, XmlElement elementAnimalOnSit, XmlElement elementAnimalInChair)
	{
	}

	// Clean up all animals in sits and in chairs.
	void cleanUpExistingAnimals(){

	}

	void loadAnimalsOnSitInformation(XmlDocument xmlDocument)
	{
	}
	
	// Load a RestaurantClientBehaviour and make the animal to sit on the Sit given.
	void setAnimalToSit(RestaurantClientBehaviour restaurantClient, SitBehaviour[] allSits){

		Transform animal = (Transform)GameObject.Instantiate(mainBehaviour.allAnimals[((int)restaurantClient.animalType)-1].transform);
		animal.parent = allSits[restaurantClient.sitId].transform;
		animal.transform.localPosition = new Vector3(0,0,-0.98f);
		
		animal.GetComponent<RestaurantClientBehaviour>().clientId = restaurantClient.clientId;
		animal.GetComponent<RestaurantClientBehaviour>().animalType = restaurantClient.animalType;
		animal.GetComponent<RestaurantClientBehaviour>().sitId = restaurantClient.sitId;
		allSits[restaurantClient.sitId].GetComponent<SitBehaviour>().hasAnimalOn = true;
		
		animal.GetComponent<RestaurantClientBehaviour>().satisfiedSoundCount = restaurantClient.satisfiedSoundCount;
	}

	void loadAnimalsInChairInformation(XmlDocument xmlDocument)
	{		
	}

	// Load a RestaurantClientBehaviour and make the animal to sit in Chair given.
	void putAnimalInChair(RestaurantClientBehaviour restaurantClient, ChairBehaviour[] allChairs)
	{

	}
}
