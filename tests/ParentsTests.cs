/*
 * Runs the host on the ForParents level and checks its toggle, its link buttons and its text bar
 * by reading the printed output.
 */
using Xunit;

public class ParentsTests
{
	const string Toggle = "ForParents/ShowPromotionToggle";

	[Fact]
	public void TheToggleSwitchesItsSpriteAndTextAndBack()
	{
		Assert.Matches("(?s)forParentsIn.*sprite:toggleOn\n.*text:On\n.*sprite:toggleOff\n.*text:Off\n.*sprite:toggleOn\n.*text:On\n", Host.Run($"level ForParents;frames 2;show {Toggle};touch {Toggle};show {Toggle};touch {Toggle};show {Toggle}"));
	}

	/// <summary>
	/// Like is the one case that sends a release instead of a touch, and it expects two URLs to
	/// open in this order.
	/// </summary>
	[Theory]
	[InlineData("touch ForParents/ReviewUs", "url https://itunes.apple.com/us/app/example-app/id000000000?mt=8\n")]
	[InlineData("touch ForParents/Subscribe", "url https://itunes.apple.com/cn/app/example-subscribe-app/id000000001?mt=8\n")]
	[InlineData("release ForParents/Like", "url fb://profile/100000000000000\nurl https://www.facebook.com/examplestudio\n")]
	public void AButtonOpensItsPage(string touch, string urls)
	{
		Assert.EndsWith(urls, Host.Run($"level ForParents;frames 2;{touch};frames 2"));
	}

	[Fact]
	public void TheTextBarShowsWhatIsTyped()
	{
		// The keyboard opens with empty text, and the typed text shows on the bar after one frame.
		Assert.EndsWith("keyboard \nForParents/TextBar (0, -2, 0) text:Mia, 4 years old\n", Host.Run("level ForParents;frames 2;touch ForParents/TextBar;type Mia, 4 years old;frames 1;show ForParents/TextBar"));
	}
}
