// The animals that come to the restaurant; the first is 1, since allAnimals[(int)animalType - 1] is its prefab.
public enum MiniGameAnimalType
{
	cat = 1,
	dog,
	rabbit,
	bear
}
