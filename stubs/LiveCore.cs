// Stand-in for the LiveCore video processor on the other end of TO_LIVECORE / FROM_LIVECORE.
// It answers each command line from a table of values, read from "<query> <value>" lines
// (see livecore.txt); a query it holds no value for reads 0.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Stubs
{
    public class LiveCore
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public LiveCore(IEnumerable<string> lines)
        {
            foreach (string line in lines)
            {
                string[] parts = line.Split(' ', 2);
                if (parts.Length == 2)
                {
                    values[parts[0]] = parts[1];
                }
            }
        }

        // Takes what the module wrote, one command a line, and returns the replies, each ending
        // in CR LF.
        public string Answer(string written)
        {
            StringBuilder replies = new StringBuilder();
            lock (values)
            {
                foreach (string line in written.Split('\n', StringSplitOptions.RemoveEmptyEntries))
                {
                    string reply = AnswerLine(line);
                    if (reply != null)
                    {
                        replies.Append(reply + "\r\n");
                    }
                }
            }
            return replies.ToString();
        }

        // "?" reads the type code. Other lines are parameters ending in commas, an optional value
        // to set, then a five-letter command: "3,SPise" reads, "2,0SPscl" sets.
        string AnswerLine(string line)
        {
            if (line == "?")
            {
                return "DEV" + Read("?");
            }
            if (line.Length < 5 || !line.Substring(line.Length - 5).All(char.IsAsciiLetter))
            {
                return null;
            }
            string command = line.Substring(line.Length - 5);
            string before = line.Substring(0, line.Length - 5);
            string parameters = before.Substring(0, before.LastIndexOf(',') + 1);
            string value = before.Substring(parameters.Length);
            if (value != "")
            {
                values[parameters + command] = value;
            }
            return command + parameters + (command == "LBOut" ? LabelCode(parameters) : Read(parameters + command));
        }

        string Read(string query)
        {
            return values.GetValueOrDefault(query, "0");
        }

        // "<o>,<p>," gives the character code at position p (from 0) of output o's label, 0 past
        // its end.
        string LabelCode(string parameters)
        {
            string[] numbers = parameters.Split(',');
            string label = values.GetValueOrDefault(numbers[0] + ",LBOut", "");
            int position = int.Parse(numbers[1]);
            return (position < label.Length ? label[position] : 0).ToString();
        }
    }
}
