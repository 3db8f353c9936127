using System.Text.RegularExpressions;
using Xunit;

public class StartTests
{
	[Fact]
	public void LogoLeadsToMainThroughTheLoadingScreenThatThenRemovesItself()
	{
		Assert.Equal("level Logo\nlevel Loading\nsound loadingClip\nanimation LoadingScreen loadingIn\nlevel Main\nanimation LoadingScreen loadingEnd\n"
			+ "sound closeLoadingClip\nanimation LoadingScreen loadingOut\nno object LoadingScreen\n", Regex.Replace(Host.Run("frames 70;show LoadingScreen"), "(?m)^(?!level|sound|animation Loading|no).*\n", ""));
	}

	[Theory]
	[InlineData("level ForParents;key escape;key escape")]
	[InlineData("level miniGame03Wok;key escape;key escape")]
	[InlineData("level ForParents;touch ForParents/ReturnButton")]
	public void EscapeOrTheReturnButtonLoadsMainOnce(string commands)
	{
		Assert.Single(Regex.Matches(Host.Run(commands + ";frames 10"), "level Main"));
	}
}
