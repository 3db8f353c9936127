/*
 * Checks the restaurant's floors and dirty plates by running the host with scripted commands. It
 * covers how the camera settles after a drag, how satisfied guests react when a floor is reached,
 * and how a dirty plate is cleaned at the dish bin or goes back to its place. Started presses the
 * start screen's play button and ends with a frames command, which each case completes with its
 * own count.
 */
using System.IO;
using Xunit;

public class FloorAndPlateTests
{
	const string Started = "frames 70;touch StartScreen/PlayButton;release StartScreen/PlayButton;frames ";

	/// <summary>
	/// The third case drags after only 5 frames and expects the first floor at (0, 0, 0). The other
	/// cases wait 70 frames and expect the floors at y 10 and 20.
	/// </summary>
	[Theory]
	[InlineData(Started + "70;drag 0 -6", "(0, 10, 0)")]
	[InlineData(Started + "70;drag 0 -40", "(0, 20, 0)")]
	[InlineData(Started + "5;drag 0 -6;frames 60", "(0, 0, 0)")]
	public void ADragSnapsTheCameraToTheNearestFloorBetweenTheFirstAndTheLast(string commands, string camera)
	{
		Assert.Contains("Camera " + camera, Host.Run(commands + ";frames 20;show Camera"));
	}

	[Fact]
	public void OnArrivalOnAFloorItsSatisfiedGuestsShow()
	{
		Assert.EndsWith("animation dog(Clone) happy\nsound happySound\n", Host.Run(Started + "70;drag 0 -6;frames 20", null, Host.DogInChairTwo.Replace("Count='0'", "Count='1'")));
	}

	/// <summary>
	/// Loads Main straight away with a saved dog in chair two and plate 0 dirty, and touches that
	/// plate before running the given commands.
	/// </summary>
	static string RunWithPlateZeroDirty(string commands, string folder) => Host.Run("level Main;frames 2;touch DirtyPlates/Place0/Plate;frames 2;" + commands, folder, Host.DogInChairTwo);

	[Fact]
	public void ADirtyPlateDroppedOnTheDishBinIsCleaned()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		string output = RunWithPlateZeroDirty("release Restaurant/Floor0/DishBin;show Restaurant/Floor0/DishBin/Glow;show DirtyPlates/Place0/Plate", folder);
		Assert.Contains("sound cleaningPlateSound\nanimation Sparks sparks\nanimation DishBin plateAmountUp\nanimation dog(Clone) happy\nsound happySound\nRestaurant/Floor0/DishBin/Glow (-5, 0, 0)\nno object", output);
		// Once the plate is cleaned, the save file in the folder must list no dirty plates.
		Assert.Contains("<dirtyPlates />", File.ReadAllText(folder + "/save/GameData.xml"));
	}

	[Fact]
	public void ADirtyPlateDroppedElsewhereGoesBack()
	{
		string output = RunWithPlateZeroDirty("release Restaurant 0 5;frames 2;show DirtyPlates/Place0/Plate", null);
		Assert.DoesNotContain("cleaningPlateSound", output);
		Assert.Contains("DirtyPlates/Place0/Plate (-2, 1, 0) shown", output);
	}
}
