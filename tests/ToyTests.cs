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
		Assert.DoesNotContain(lightOut, output.Remove(output.LastIndexOf(light)));
		Assert.EndsWith(lightOut, output);
	}

	[Fact]
	public void ThePandaPlaysWhenTouchedAndNowAndThenByItself()
	{
		Assert.Equal(2, Regex.Matches(Host.Run("level Main;frames 2;release Restaurant/Panda;frames 300"), "animation Panda (waving|blinking)").Count);
	}
}
