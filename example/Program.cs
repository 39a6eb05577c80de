// Starts the module on the LiveCore stand-in, whose value file is the argument, then reads
// standard input: "<input> [index]" pushes that input, "FROM_LIVECORE <text>" puts the text and
// CR LF into the reply buffer. Every output change is printed.
using System;
using System.IO;
using Example;
using Stubs;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: Example <value file>");
    return 1;
}
Host host = new Host(new LiveCore(File.ReadAllLines(args[0])));
host.OutputChanged += Console.WriteLine;
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Trim().Split(' ', 2);
    if (words[0] == "FROM_LIVECORE")
    {
        host.Receive((words.Length > 1 ? words[1] : "") + "\r\n");
    }
    else if (words[0] != "" && !host.Push(words[0], words.Length > 1 && int.TryParse(words[1], out int index) ? index : 1))
    {
        Console.WriteLine("Unknown input: " + line);
    }
}
host.WaitForRefresh();
return 0;
