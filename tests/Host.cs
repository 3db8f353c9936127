using System.Diagnostics;
using System.IO;

// Runs the host example as a user would: the commands on its standard input, in a folder of its own (its save/ there).
static class Host
{
	public static string Run(string commands, string folder = null)
	{
		folder ??= Directory.CreateTempSubdirectory().FullName;
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(System.AppContext.BaseDirectory, "example.dll"))
		{ WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
		using Process host = Process.Start(start);
		host.StandardInput.Write(commands.Replace(";", "\n") + "\nquit\n");
		string output = host.StandardOutput.ReadToEnd();
		host.WaitForExit();
		return output;
	}
}
