/*
 * Runs the host twice in one folder, so the second run loads the save of the first. A seated guest
 * is served through its mini game, and the save must then show its chair empty, its plate dirty
 * and an animal waiting on a seat.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class PersistenceTests
{
	[Fact]
	public void TheGuestStaysInItsChairAcrossRunsAndLeavesItDirtyWhenServed()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		string guest = Regex.Match(Host.Run(RestaurantTests.GuestInAChair, folder), RestaurantTests.GuestPath).Value;
		string output = Host.Run($"frames 70;show {guest};touch {guest};release {guest};frames 10;finish;frames 10;show Restaurant", folder);
		Assert.Matches("level miniGame01Pizza(.|\n)*level Main", output);
		Assert.Contains(guest + "/ThinkingCloud(Clone) ", output);
		string saved = File.ReadAllText(Path.Combine(folder, "save/GameData.xml"));
		Assert.Contains("<inChair />", saved);
		Assert.Contains("<plate>" + Regex.Match(guest, @"Chair(\d)").Groups[1] + "</plate>", saved);
		Assert.Matches("<onSit>\\s*<animal clientId=\"\\d+\" animalType=\"\\w+\" gameType=\"\\w+\" sitId=\"0\" chairId=\"-1\"", saved);
	}
}
