/*
 * Saves and restores the restaurant state as an XML file in the app's persistent data folder.
 * saveData rebuilds the whole file from the scene: animals on sits and in chairs, the current
 * floor, dirty plates and stickers. loadData clears the scene's animals and recreates them from
 * the file. miniGameUpdate edits the stored file after a mini-game without touching the scene. One
 * shared instance is handed out, and it finds the scene's MainBehaviour and dirty-plates game
 * again on each request.
 */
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
		// These references are rebound on every call because the scene objects change with each
		// level load, so a caller that keeps the instance across loads would hold outdated
		// references.
		dataPersistence.mainBehaviour = (MainBehaviour)Object.FindObjectOfType(typeof(MainBehaviour));
		dataPersistence.dirtyPlatesGame = (DirtyPlatesGameBehaviour)Object.FindObjectOfType(typeof(DirtyPlatesGameBehaviour));
		return dataPersistence;
	}

	DataPersistence(){

	}

	string filePath
	{
		// The file name comes from the root element name, so the two change together.
		get { return Application.persistentDataPath + "/" + gameDataStr + ".xml"; }
	}

	static XmlElement appendElement(XmlNode parent, string name)
	{
		// A document has no OwnerDocument, so the root is created through the document itself and
		// deeper elements through their owner.
		XmlDocument xmlDocument = parent as XmlDocument ?? parent.OwnerDocument;
		return (XmlElement)parent.AppendChild(xmlDocument.CreateElement(name));
	}

	// Reads an animal's information saved by appendAnimalsInformation.
	RestaurantClientBehaviour readAnimal(XmlElement animal)
	{
		// This instance only carries the parsed values, which the caller copies onto an
		// instantiated prefab. A missing or malformed attribute throws and stops the load.
		RestaurantClientBehaviour restaurantClient = new RestaurantClientBehaviour();
		restaurantClient.clientId = int.Parse(animal.GetAttribute("clientId"));
		restaurantClient.animalType = (MiniGameAnimalType)System.Enum.Parse(typeof(MiniGameAnimalType), animal.GetAttribute("animalType"));
		restaurantClient.gameType = (RestaurantClientBehaviour.GameType)System.Enum.Parse(typeof(RestaurantClientBehaviour.GameType), animal.GetAttribute("gameType"));
		restaurantClient.sitId = int.Parse(animal.GetAttribute("sitId"));
		restaurantClient.chairId = int.Parse(animal.GetAttribute("chairId"));
		restaurantClient.satisfiedSoundCount = int.Parse(animal.GetAttribute("satisfiedSoundCount"));
		return restaurantClient;
	}


	public void miniGameUpdate(bool miniGameIsFinished){
		XmlDocument xmlDocument = new XmlDocument();
		// Expects the file that saveData wrote before the mini-game started. If the game is not
		// finished, the file is written back unchanged.
		xmlDocument.Load(filePath);
		cleanupAnimalsInformation(xmlDocument, miniGameIsFinished);
		if(miniGameIsFinished)
			updateDirtyPlates(xmlDocument);
		saveXmlDocument(xmlDocument);
	}

	void updateDirtyPlates(XmlDocument xmlDocument)
	{
		// The served animal's chair id becomes a plate id, which loadDirtyPlatesInformation later
		// passes to setPlateDirty.
		appendElement(xmlDocument.DocumentElement[dirtyPlatesStr], "plate").InnerText = DataStore.shareDataStore().lastPatientChairId.ToString();
	}

	void saveDirtyPlatesInformation(XmlDocument xmlDocument, XmlElement elementDirtyPlates)
	{
		// Writes one entry for each DirtyPlateBehaviour in the scene, using its plateId.
		foreach(DirtyPlateBehaviour plate in Object.FindObjectsOfType(typeof(DirtyPlateBehaviour)))
			appendElement(elementDirtyPlates, "plate").InnerText = plate.plateId.ToString();
	}

	// Saves the informations about animal on sit and animal in chair
	public void saveData()
	{
		XmlDocument xmlDocument = new XmlDocument();
		XmlElement root = appendElement(xmlDocument, gameDataStr);
		appendAnimalsInformation(xmlDocument, appendElement(root, onSitStr), appendElement(root, inChairStr));
		// Needs a BuildingScrollingBehaviour in the scene; on load, GoToFloor restores this floor.
		appendElement(root, lastFloorStr).InnerText = ((BuildingScrollingBehaviour)Object.FindObjectOfType(typeof(BuildingScrollingBehaviour))).currentFloor.ToString();
		saveDirtyPlatesInformation(xmlDocument, appendElement(root, dirtyPlatesStr));
		XmlElement elementStickers = appendElement(root, stickerStr);
		foreach(StickerData sticker in BookBehaviour.stickers)
		{
			XmlElement elementSticker = appendElement(elementStickers, "sticker");
			elementSticker.SetAttribute("x", sticker.x.ToString());
			elementSticker.SetAttribute("y", sticker.y.ToString());
			elementSticker.SetAttribute("z", sticker.z.ToString());
			elementSticker.SetAttribute("frame", sticker.frame.ToString());
		}
		saveXmlDocument(xmlDocument);
	}

	void loadDirtyPlatesInformation(XmlDocument xmlDocument)
	{
		foreach(XmlElement plate in xmlDocument.DocumentElement[dirtyPlatesStr].ChildNodes)
			dirtyPlatesGame.setPlateDirty(int.Parse(plate.InnerText));
	}

	// Loads informations and setup the game scene
	public void loadData()
	{
		// Scene animals are removed first so loaded ones are not added beside them. If there is no
		// file, the scene is left without animals.
		cleanUpExistingAnimals();
		if(!System.IO.File.Exists(filePath))
			return;
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.Load(filePath);
		// Both loaders index MainBehaviour's arrays by the saved ids, which works because
		// MainBehaviour.Start sorts the arrays before it calls loadData.
		loadAnimalsOnSitInformation(xmlDocument);
		loadAnimalsInChairInformation(xmlDocument);
		loadDirtyPlatesInformation(xmlDocument);
		((BuildingScrollingBehaviour)Object.FindObjectOfType(typeof(BuildingScrollingBehaviour))).GoToFloor(int.Parse(xmlDocument.DocumentElement[lastFloorStr].InnerText));
		// Cleared first so that repeated loads replace the stickers instead of appending to them.
		BookBehaviour.stickers.Clear();
		foreach(XmlElement elementSticker in xmlDocument.DocumentElement[stickerStr].ChildNodes)
		{
			StickerData sticker = new StickerData();
			sticker.x = float.Parse(elementSticker.GetAttribute("x"));
			sticker.y = float.Parse(elementSticker.GetAttribute("y"));
			sticker.z = float.Parse(elementSticker.GetAttribute("z"));
			sticker.frame = int.Parse(elementSticker.GetAttribute("frame"));
			BookBehaviour.stickers.Add(sticker);
		}
	}

	// Save the animal information in the XmlDocument
	// If miniGameIsFinished == true we append the information of a new animal that wait to be served
	void cleanupAnimalsInformation(XmlDocument xmlDocument, bool miniGameIsFinished){
		if(!miniGameIsFinished)
			return;
		XmlElement elementAnimalInChair = xmlDocument.DocumentElement[inChairStr];
		// Removes the served animal from inChair, matched by the clientId stored in DataStore.
		elementAnimalInChair.RemoveChild(elementAnimalInChair.SelectSingleNode("animal[@clientId='" + DataStore.shareDataStore().lastPatientId + "']"));
		int clientId = 0;
		// The new id is one past the largest id left anywhere in the file: with ids 0, 2 and 5
		// left it is 6, and with no animals left it is 0.
		foreach(XmlElement animal in xmlDocument.SelectNodes("//animal"))
			clientId = System.Math.Max(clientId, int.Parse(animal.GetAttribute("clientId")) + 1);
		XmlElement elementAnimalOnSit = xmlDocument.DocumentElement[onSitStr];
		XmlElement waiting = appendElement(elementAnimalOnSit, "animal");
		waiting.SetAttribute("clientId", clientId.ToString());
		// Random.Range excludes the upper bound, so the animal type value runs from 1 to N,
		// matching the minus-one prefab index, and the game type runs from 0 to N - 1.
		waiting.SetAttribute("animalType", ((MiniGameAnimalType)Random.Range(1, System.Enum.GetValues(typeof(MiniGameAnimalType)).Length + 1)).ToString());
		waiting.SetAttribute("gameType", ((RestaurantClientBehaviour.GameType)Random.Range(0, System.Enum.GetValues(typeof(RestaurantClientBehaviour.GameType)).Length)).ToString());
		// The new element is already appended, so if two animals were on sits before, the count is
		// 3 and sitId becomes 2.
		waiting.SetAttribute("sitId", (elementAnimalOnSit.ChildNodes.Count - 1).ToString());
		// A chairId of -1 and a satisfied count of zero describe a fresh animal waiting on a sit.
		waiting.SetAttribute("chairId", "-1");
		waiting.SetAttribute("satisfiedSoundCount", "0");
	}

	void saveXmlDocument(XmlDocument xmlDocument)
	{
		xmlDocument.Save(filePath);
	}

	// Save animal's information in storage.
	void appendAnimalsInformation(XmlDocument xmlDocument, XmlElement elementAnimalOnSit, XmlElement elementAnimalInChair)
	{
		foreach(RestaurantClientBehaviour restaurantClient in Object.FindObjectsOfType(typeof(RestaurantClientBehaviour)))
		{
			// Clients with chairId >= 0 go under inChair and the rest under onSit, so an animal
			// still walking to a chair is saved on its sit.
			XmlElement animal = appendElement(restaurantClient.chairId >= 0 ? elementAnimalInChair : elementAnimalOnSit, "animal");
			animal.SetAttribute("clientId", restaurantClient.clientId.ToString());
			animal.SetAttribute("animalType", restaurantClient.animalType.ToString());
			animal.SetAttribute("gameType", restaurantClient.gameType.ToString());
			animal.SetAttribute("sitId", restaurantClient.sitId.ToString());
			animal.SetAttribute("chairId", restaurantClient.chairId.ToString());
			animal.SetAttribute("satisfiedSoundCount", restaurantClient.satisfiedSoundCount.ToString());
		}
	}

	// Clean up all animals in sits and in chairs.
	void cleanUpExistingAnimals(){
		foreach(RestaurantClientBehaviour restaurantClient in Object.FindObjectsOfType(typeof(RestaurantClientBehaviour)))
			Object.Destroy(restaurantClient.gameObject);
	}

	void loadAnimalsOnSitInformation(XmlDocument xmlDocument)
	{
		foreach(XmlElement animal in xmlDocument.DocumentElement[onSitStr].ChildNodes)
			setAnimalToSit(readAnimal(animal), mainBehaviour.allSits);
	}
	
	// Load a RestaurantClientBehaviour and make the animal to sit on the Sit given.
	void setAnimalToSit(RestaurantClientBehaviour restaurantClient, SitBehaviour[] allSits){

		Transform animal = (Transform)GameObject.Instantiate(mainBehaviour.allAnimals[((int)restaurantClient.animalType)-1].transform);
		animal.parent = allSits[restaurantClient.sitId].transform;
		// Sit occupants are placed at z -0.98 relative to the sit, while chair occupants are
		// placed at the chair's origin.
		animal.localPosition = new Vector3(0,0,-0.98f);
		
		animal.GetComponent<RestaurantClientBehaviour>().clientId = restaurantClient.clientId;
		animal.GetComponent<RestaurantClientBehaviour>().animalType = restaurantClient.animalType;
		animal.GetComponent<RestaurantClientBehaviour>().gameType = restaurantClient.gameType;
		animal.GetComponent<RestaurantClientBehaviour>().sitId = restaurantClient.sitId;
		// Marking the sit as taken keeps bringByCar from giving it to a new animal.
		allSits[restaurantClient.sitId].hasAnimalOn = true;
		
		animal.GetComponent<RestaurantClientBehaviour>().satisfiedSoundCount = restaurantClient.satisfiedSoundCount;
	}

	void loadAnimalsInChairInformation(XmlDocument xmlDocument)
	{
		foreach(XmlElement animal in xmlDocument.DocumentElement[inChairStr].ChildNodes)
			putAnimalInChair(readAnimal(animal), mainBehaviour.allChairs);
	}

	// Load a RestaurantClientBehaviour and make the animal to sit in Chair given.
	void putAnimalInChair(RestaurantClientBehaviour restaurantClient, ChairBehaviour[] allChairs)
	{
		Transform animal = (Transform)GameObject.Instantiate(mainBehaviour.allAnimals[((int)restaurantClient.animalType)-1].transform);
		animal.parent = allChairs[restaurantClient.chairId].transform;
		animal.localPosition = Vector3.zero;
		RestaurantClientBehaviour loaded = animal.GetComponent<RestaurantClientBehaviour>();
		loaded.clientId = restaurantClient.clientId;
		loaded.animalType = restaurantClient.animalType;
		loaded.gameType = restaurantClient.gameType;
		loaded.chairId = restaurantClient.chairId;
		loaded.satisfiedSoundCount = restaurantClient.satisfiedSoundCount;
		// Marks the chair as occupied and shows the thinking cloud, as happens when an animal
		// reaches a chair in MainBehaviour.
		allChairs[restaurantClient.chairId].setHasAnimal(true);
		loaded.thinkingCloud.GetComponent<ThinkingCloudBehaviour>().showCloud();
	}
}
