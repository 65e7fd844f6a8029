// The start: `play [--save DIR]` reads commands, one a line, until `quit` or the input's end.
using System;

public static class Program
{
    public static void Main(string[] args)
    {
        string save = "save";
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--save") save = args[i + 1];
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        var session = new Session(save);
        string line;
        while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string output = session.Run(line);
            if (output.Length > 0) Console.WriteLine(output);
        }
    }
}
