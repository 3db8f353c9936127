/*
 * Checks scene flow through the host: the logo reaching Main through a loading screen, and escape
 * or the return button leading back to Main.
 */
using System.Text.RegularExpressions;
using Xunit;

public class StartTests
{
	[Fact]
	public void LogoLeadsToMainThroughTheLoadingScreenThatThenRemovesItself()
	{
		Assert.Matches("^level Logo\nlevel Loading\n(?s).*loadingIn.*level Main.*loadingEnd.*loadingOut.*no object LoadingScreen\n$", Host.Run("frames 70;show LoadingScreen"));
	}

	[Theory]
	[InlineData("level ForParents;key escape;key escape")]
	[InlineData("level miniGame03Wok;key escape;key escape")]
	[InlineData("level ForParents;touch ForParents/ReturnButton")]
	public void EscapeOrTheReturnButtonLoadsMainOnce(string commands)
	{
		// Even with two escapes, Main must load only once.
		Assert.Single(Regex.Matches(Host.Run(commands + ";frames 10"), "level Main"));
	}
}
