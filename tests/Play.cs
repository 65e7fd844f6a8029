// Runs the start (play) as its own process, with its own save folder, so that no game state
// carries over between tests.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

public static class Play
{
    public static string NewSave()
    {
        // Each call gets its own folder, so a run starts from an empty save unless a test passes
        // an earlier folder back in.
        string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // Pipes the commands into play and returns what it printed.
    public static string Run(string save, params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            StandardOutputEncoding = Encoding.UTF8,
            StandardInputEncoding = new UTF8Encoding(false),
        };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "play.dll"));
        start.ArgumentList.Add("--save");
        start.ArgumentList.Add(save);
        using Process process = Process.Start(start);
        process.ErrorDataReceived += (s, e) => { };
        // Stderr is read and dropped so that a full error pipe cannot stall play while its output
        // is being read.
        process.BeginErrorReadLine();
        // The trailing quit ends play once the commands run out, which lets ReadToEnd return.
        process.StandardInput.Write(string.Join("\n", commands) + "\nquit\n");
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }
}
