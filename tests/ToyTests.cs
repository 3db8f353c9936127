/*
 * Checks the restaurant's toys through the host output: the lights, the lock, the panda, the mouse
 * and the spider, each by its sounds, animations and shown state.
 */
using System.Text.RegularExpressions;
using Xunit;

public class ToyTests
{
	[Theory]
	[InlineData("Restaurant/Floor0/Candles", "sound candleOnClip", "Candles/Light1 (5, 2, 0) hidden\n")]
	[InlineData("Restaurant/Floor1/Lantern", "sound lanternOnClip", "Lantern/Light (4, 12, 0) inactive\n")]
	public void TouchingALightTwiceLightsItForTheGuestsThenPutsItOut(string light, string sound, string lightOut)
	{
		string output = Host.Run($"level Main;frames 2;release {light};show {light};release {light};show {light}", null, Host.DogInChairTwo);
		Assert.Contains(sound + "\nanimation dog(Clone) happy\nsound happySound\n" + light + " ", output);
		// The out state must not appear before the last show, only after the second release.
		Assert.DoesNotContain(lightOut, output.Remove(output.LastIndexOf(light)));
		Assert.EndsWith(lightOut, output);
	}

	[Theory]
	[InlineData("Lock")]
	[InlineData("LockedGame")]
	public void ReleasingALockOrWhatItLocksShakesTheLock(string released)
	{
		Assert.EndsWith("animation Lock default\nanimation Lock lock_tab\nanimation Lock lock_idle\n", Host.Run("level Main;frames 2;release " + released));
	}

	[Fact]
	public void ThePandaPlaysWhenTouchedAndNowAndThenByItself()
	{
		// Exactly two waving or blinking animations are expected in 300 frames: one from the touch
		// and one that the panda plays by itself.
		Assert.Equal(2, Regex.Matches(Host.Run("level Main;frames 2;release Restaurant/Panda;frames 300"), "animation Panda (waving|blinking)").Count);
	}

	[Fact]
	public void TheMouseTakesTheCheeseThatComesBackWhenTheMouseIsCaught()
	{
		const string cheese = "show Restaurant/Floor0/CheesePlate/MouseHouse2_Cheese";
		// The cheese is shown first hidden with its collider off, and then shown again after the
		// mouse is touched.
		Assert.Matches("(?s)sound mouseEatClip.* hidden collider-off\nsound mouseTouchClip\nanimation Smoke smoke\n.* \\(-3.* shown\n$", Host.Run($"level Main;frames 160;{cheese};touch Restaurant/Floor0/Mouse/MouseRolyPoly;{cheese}"));
	}

	[Fact]
	public void TheSpiderDropsAndHidesAgainAndGoesUpInSmokeWhenTouched()
	{
		const string spider = "touch Restaurant/Floor0/Spider/Spider0";
		// The 760 frames give the spider time to drop, go up and drop again before it is touched.
		Assert.Matches("(?s)spiderDown.*spiderUp.*spiderDown.*sound spiderTouchedSound\nanimation Smoke smoke\n$", Host.Run($"level Main;frames 760;{spider};frames 450;{spider}"));
	}
}
