// The module as the example joins it, on the LiveCore stand-in with the shipped value file,
// with every output change it reports kept in order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Example;
using Stubs;
using Xunit;

namespace Tests
{
    public class Session
    {
        readonly Host host = new Host(new LiveCore(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "livecore.txt"))));
        readonly List<string> log = new List<string>();

        public Session()
        {
            host.OutputChanged += line =>
            {
                lock (log)
                {
                    log.Add(line);
                }
            };
        }

        public List<string> Log
        {
            get
            {
                lock (log)
                {
                    return new List<string>(log);
                }
            }
        }

        // What was written on TO_LIVECORE, one entry a write, escaped as the example prints it.
        public List<string> Sent
        {
            get { return Values("TO_LIVECORE[1]"); }
        }

        public List<string> Values(string output)
        {
            return Log.Where(line => line.StartsWith(output + " = ")).Select(line => line.Substring(output.Length + 3)).ToList();
        }

        public string Last(string output)
        {
            return Values(output).Last();
        }

        public void Push(string input, int index = 1)
        {
            Assert.True(host.Push(input, index));
        }

        public void Receive(string text)
        {
            host.Receive(text);
        }

        public void WaitForRefresh()
        {
            host.WaitForRefresh();
        }
    }
}
