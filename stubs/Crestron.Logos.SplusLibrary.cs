// Stand-in for the SIMPL+ function library (Crestron.Logos.SplusLibrary) of a Crestron control
// processor: the functions the module calls, doing the SIMPL+ work. Positions count from 1.
using System;
using System.Threading;
using System.Threading.Tasks;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        // Position of the first match of what in source, or 0.
        public static int Find(string what, string source)
        {
            return source.IndexOf(what, StringComparison.Ordinal) + 1;
        }

        // Takes everything up to and including the first match of what out of source and returns
        // it; returns "" and leaves source alone when there is none.
        public static string Remove(string what, CrestronString source)
        {
            lock (source)
            {
                int position = Find(what, source);
                return position == 0 ? "" : Remove(position + what.Length - 1, source);
            }
        }

        // Takes the first count characters out of source and returns them.
        public static string Remove(int count, CrestronString source)
        {
            lock (source)
            {
                string text = source;
                count = Math.Clamp(count, 0, text.Length);
                source.UpdateValue(text.Substring(count));
                return text.Substring(0, count);
            }
        }

        // The first run of digits, whatever stands before it; 0 where there is none.
        public static int Atoi(string text)
        {
            int i = 0;
            while (i < text.Length && !char.IsAsciiDigit(text[i]))
            {
                i++;
            }
            int value = 0;
            for (; i < text.Length && char.IsAsciiDigit(text[i]); i++)
            {
                value = value * 10 + (text[i] - '0');
            }
            return value;
        }

        public static string ItoA(int value)
        {
            return value.ToString();
        }

        public static string Chr(int code)
        {
            return ((char)code).ToString();
        }

        public static string Left(string text, int count)
        {
            return text.Substring(0, Math.Clamp(count, 0, text.Length));
        }

        public static string Mid(string text, int start, int count)
        {
            int from = Math.Clamp(start - 1, 0, text.Length);
            return text.Substring(from, Math.Clamp(count, 0, text.Length - from));
        }

        public static int Length(string text)
        {
            return text.Length;
        }

        public static ushort HighWord(uint value)
        {
            return (ushort)(value >> 16);
        }

        public static ushort LowWord(uint value)
        {
            return (ushort)value;
        }

        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        // Waits the given hundredths of a second.
        public static void Delay(int hundredths)
        {
            Thread.Sleep(hundredths * 10);
        }

        // Raises output now and drops it the given hundredths of a second later, without waiting.
        public static void Pulse(int hundredths, DigitalOutput output)
        {
            output.Value = 1;
            Task.Delay(hundredths * 10).ContinueWith(done => output.Value = 0);
        }

        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return args.ArrayIndex;
        }
    }
}
