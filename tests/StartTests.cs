using Xunit;

public class StartTests
{
	[Fact]
	public void HostStartsInTheLogoScene()
	{
		Assert.StartsWith("level Logo\nLogo (0, 0, 0)", Host.Run("frames 3;show Logo"));
	}
}
