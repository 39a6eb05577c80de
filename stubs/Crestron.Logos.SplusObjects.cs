// Stand-in for the SIMPL+ object runtime (Crestron.Logos.SplusObjects) that a Crestron control
// processor gives a compiled SIMPL+ module: the module's base class, its signals and its strings.
// Only the members the module calls, plus what a host needs to drive the signals.
// Input handlers run on the thread of the host that changes the input.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII
    }

    public abstract class SplusObject
    {
        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, BufferInput> m_StringInputList = new Dictionary<uint, BufferInput>();
        protected SplusStructureBase NVRAM;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
        }

        public abstract object FunctionMain(object obj);

        public abstract void LogosSplusInitialize();

        public abstract void LogosSimplSharpInitialize();

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        protected void ObjectCatchHandler(Exception e)
        {
            Console.Error.WriteLine(e);
        }

        // Handlers run on the caller's thread here, so there is nothing to release after them.
        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        protected void ObjectFinallyHandler()
        {
        }

        // Character code at position (from 1) of text, or 0 outside it.
        protected int Byte(string text, int position)
        {
            return position >= 1 && position <= text.Length ? text[position - 1] : 0;
        }
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller)
        {
        }

        // The module declares no NVRAM members, so there is nothing to collect.
        public void PopulateCustomAttributeList(bool flag)
        {
        }
    }

    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int size, bool flag1, bool flag2)
        {
        }
    }

    public class SignalEventArgs : EventArgs
    {
        public SignalEventArgs(int arrayIndex)
        {
            ArrayIndex = arrayIndex;
        }

        // Index from 1 of the changed signal in its array.
        public int ArrayIndex { get; }
    }

    public class InputChangeHandlerWrapper
    {
        readonly Func<object, object> handler;

        // The module always passes false for the flag; it is not used here.
        public InputChangeHandlerWrapper(Func<object, object> handler, bool flag)
        {
            this.handler = handler;
        }

        internal static void Run(List<InputChangeHandlerWrapper> handlers, int arrayIndex)
        {
            foreach (InputChangeHandlerWrapper wrapper in handlers)
            {
                wrapper.handler(new SignalEventArgs(arrayIndex));
            }
        }
    }

    public class CrestronString
    {
        readonly int maxLength;
        string value = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
        {
            this.maxLength = maxLength;
        }

        // Keeps at most the declared length.
        public void UpdateValue(string text)
        {
            value = text.Length > maxLength ? text.Substring(0, maxLength) : text;
        }

        public override string ToString()
        {
            return value;
        }

        public static implicit operator string(CrestronString text)
        {
            return text.value;
        }
    }

    public class DigitalInput
    {
        readonly int arrayIndex;
        ushort value;

        public List<InputChangeHandlerWrapper> OnDigitalPush = new List<InputChangeHandlerWrapper>();

        public DigitalInput(uint number, SplusObject owner) : this(number, number, owner)
        {
        }

        public DigitalInput(uint number, uint arrayBase, SplusObject owner)
        {
            arrayIndex = (int)(number - arrayBase) + 1;
        }

        // Set by the host; a rise from 0 runs the push handlers.
        public ushort Value
        {
            get { return value; }
            set
            {
                bool rising = this.value == 0 && value != 0;
                this.value = (ushort)(value != 0 ? 1 : 0);
                if (rising)
                {
                    InputChangeHandlerWrapper.Run(OnDigitalPush, arrayIndex);
                }
            }
        }
    }

    public class BufferInput : CrestronString
    {
        readonly int arrayIndex;

        public List<InputChangeHandlerWrapper> OnSerialChange = new List<InputChangeHandlerWrapper>();

        public BufferInput(uint number, uint arrayBase, int capacity, SplusObject owner)
            : base(CrestronStringEncoding.eEncodingASCII, capacity, owner)
        {
            arrayIndex = (int)(number - arrayBase) + 1;
        }

        // Text that arrives on the line, put in by the host: it is appended, then the change
        // handlers run.
        public void AddText(string text)
        {
            lock (this)
            {
                UpdateValue(ToString() + text);
            }
            InputChangeHandlerWrapper.Run(OnSerialChange, arrayIndex);
        }
    }

    // Base of the outputs: the host watches Changed to see each new value.
    public abstract class OutputSignal
    {
        ushort level;

        public event Action<string> Changed;

        // An unchanged level is not sent on.
        protected ushort Level
        {
            get { return level; }
            set
            {
                if (value != level)
                {
                    level = value;
                    Raise(value.ToString());
                }
            }
        }

        protected void Raise(string text)
        {
            Changed?.Invoke(text);
        }
    }

    public class DigitalOutput : OutputSignal
    {
        public DigitalOutput(uint number, SplusObject owner)
        {
        }

        public ushort Value
        {
            get { return Level; }
            set { Level = (ushort)(value != 0 ? 1 : 0); }
        }
    }

    public class AnalogOutput : OutputSignal
    {
        public AnalogOutput(uint number, SplusObject owner)
        {
        }

        public ushort Value
        {
            get { return Level; }
            set { Level = value; }
        }
    }

    public class StringOutput : OutputSignal
    {
        public StringOutput(uint number, SplusObject owner)
        {
        }

        // Every write is sent on, even the same text again.
        public void UpdateValue(string text)
        {
            Raise(text);
        }
    }

    public class InOutArray<T> : IEnumerable<T>
    {
        readonly T[] items;

        public InOutArray(int size, SplusObject owner)
        {
            items = new T[size];
        }

        // Indexed from 1; a long takes both the int and the uint indices the module uses.
        public T this[long index]
        {
            get { return items[index - 1]; }
            set { items[index - 1] = value; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)items).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
