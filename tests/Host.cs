using System.Diagnostics;
using System.IO;

// Runs the host example as a user would: the commands on its standard input, in a folder of its own with save/ in it.
static class Host
{
	public const string DogInChairTwo = "<GameData><onSit/><inChair><animal clientId='0' animalType='dog' gameType='miniGame03Wok' sitId='-1' chairId='2' satisfiedSoundCount='0'/></inChair>"
		+ "<lastFloorIndex>0</lastFloorIndex><dirtyPlates><plate>0</plate></dirtyPlates><Stickers/></GameData>";

	/// <summary>
	/// Each run gets a new temp folder unless one is given, so state carries over only when callers
	/// pass the same folder; save, if given, becomes save/GameData.xml before start.
	/// </summary>
	public static string Run(string commands, string folder = null, string save = null)
	{
		folder ??= Directory.CreateTempSubdirectory().FullName;
		if (save != null) File.WriteAllText(Directory.CreateDirectory(folder + "/save").FullName + "/GameData.xml", save);
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "example.dll"))
		{ WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
		using Process host = Process.Start(start);
		// quit is appended so the host ends and ReadToEnd returns.
		host.StandardInput.Write(commands.Replace(";", "\n") + "\nquit\n");
		string output = host.StandardOutput.ReadToEnd();
		host.WaitForExit();
		return output;
	}
}
