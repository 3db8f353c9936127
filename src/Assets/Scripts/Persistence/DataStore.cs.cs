/*
 * A lazily created shared store for the last game and patient details, reached through
 * shareDataStore. Only lastPatientId and lastPatientChairId can be read back; the other properties
 * only accept values.
 */
using UnityEngine;
using System.Collections.Generic;

public class DataStore {

	private int _lastGameIndex;
	private RestaurantClientBehaviour.GameType _gameType;
	private MiniGameAnimalType _animalType;
	private int _lastPatientId;
	private int _lastPatientChairId;
	private YogurtFruitBehaviour.YogurtFruitType _fruitType;
	private List<int> _gingerCookieIds;

	public int lastGameIndex
	{ set {
		_lastGameIndex = value;
	} }
	public RestaurantClientBehaviour.GameType GameType
	{ set {
		_gameType = value;
	} }
	public MiniGameAnimalType AnimalType
	{ set {
		_animalType = value;
	} }
	public int lastPatientId
	{ get { return _lastPatientId; } set {
		_lastPatientId = value;
	} }
	public int lastPatientChairId
	{ get { return _lastPatientChairId; } set {

		_lastPatientChairId = value;
	} }



	public YogurtFruitBehaviour.YogurtFruitType fruitType
	{ set {
		_fruitType = value;
	} }
	public List<int> gingerCookieIds
	{ set {
		_gingerCookieIds = value;
	} }

	static DataStore dataStore = null;
	
	/// <summary>
	/// Creates the instance on the first call and returns that same instance afterwards. The public
	/// constructor can still make separate instances.
	/// </summary>
	public static DataStore shareDataStore()
	{
		if(dataStore == null)
		{
			dataStore = new DataStore();
		}
		return dataStore;
	}
	
	public DataStore ()
	{
		
	}
	public void storeData( RestaurantClientBehaviour restaurantClient)
	{
		// Copies only the client id and the chair id from the given client.
		lastPatientId = restaurantClient.clientId;
		lastPatientChairId = restaurantClient.chairId;
	}
}
