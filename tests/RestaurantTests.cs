/*
 * Checks guests arriving by car, mostly through the host, and in one test by driving the stub
 * engine directly in this process. GuestInAChair and GuestPath are shared with PersistenceTests,
 * which uses them to seat a guest and find its object path in the output.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class RestaurantTests
{
	public const string GuestInAChair = "frames 70;touch StartScreen/PlayButton;release StartScreen/PlayButton;frames 130;touch Restaurant/Car;release Restaurant/Car;frames 40;show Restaurant";
	/// <summary>
	/// The lookahead ends the match at the space that follows the path in the show output.
	/// </summary>
	public const string GuestPath = @"Restaurant/Floor\d/Chair\d/\w+\(Clone\)(?= )";

	[Fact]
	public void TheDoorBringsAGuestByCarThatSitsInAChairThinkingOfItsGame()
	{
		string output = Host.Run(GuestInAChair + ";show Camera");
		Assert.Contains("animation Body carIdle\nsound carOpen\nanimation Car carDriveOut", output);
		Assert.Contains("animation Icon miniGame01Pizza\nsound hungrySound", output);
		Assert.Matches(GuestPath + @" \(-?2, \d+, 0\)\n.*ThinkingCloud\(Clone\) ", output);
		Assert.Contains("Camera (0, 0, 0)", output);
	}

	[Fact]
	public void TheCarBeforeItIsReadyAndAnEmptyChairStartNothing()
	{
		string output = Host.Run("frames 70;touch StartScreen/PlayButton;release StartScreen/PlayButton;frames 70;touch Restaurant/Car;release Restaurant/Car;release Restaurant/Floor0/Chair1;frames 70");
		Assert.DoesNotContain("carDriveAway", output);
		// The only Loading level allowed is the one from the start, so neither the early car touch
		// nor the empty chair may lead to another level.
		Assert.Single(Regex.Matches(output, "level Loading"));
	}

	[Fact]
	public void TheGuestsAnimalsRepeatOnlyAfterAllCame()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Engine.buildScene = Scenes.Build;
		Engine.Load("Main");
		Engine.Frame();
		for (int i = 0; i < 4; i++)
		{
			// Every seat is cleared before each call, so each of the four calls can add an animal.
			foreach (SitBehaviour sit in Object.FindObjectsOfType(typeof(SitBehaviour))) sit.hasAnimalOn = false;
			((MainBehaviour)Object.FindObjectOfType(typeof(MainBehaviour))).tryToAddNewAnimal();
		}
		Assert.Equal(4, GameObject.Find("Car").transform.GetComponentsInChildren<RestaurantClientBehaviour>(true).Select(c => c.animalType).Distinct().Count());
	}
}
