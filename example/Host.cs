// The host's part, which the SIMPL program does on a control processor: it creates the module,
// starts it, joins TO_LIVECORE to the LiveCore stand-in and its answers to FROM_LIVECORE, joins
// REFRESH_ALL_BY_MACHINE_STATUS_OS to REFRESH_ALL, and reports every output change.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Crestron.Logos.SplusObjects;
using Stubs;
using UserModule_LIVECORE_GENERAL_V3_01;

namespace Example
{
    public class Host
    {
        readonly UserModuleClass_LIVECORE_GENERAL_V3_01 module =
            new UserModuleClass_LIVECORE_GENERAL_V3_01("LIVECORE_GENERAL", "1", CrestronStringEncoding.eEncodingASCII);
        Task machineRefresh = Task.CompletedTask;

        // Each output change as "NAME[index] = value", control characters escaped.
        public event Action<string> OutputChanged;

        public Host(LiveCore device)
        {
            module.LogosSplusInitialize();
            foreach (FieldInfo field in typeof(UserModuleClass_LIVECORE_GENERAL_V3_01).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
            {
                string name = field.Name.Replace("__DOLLAR__", "$");
                object signal = field.GetValue(module);
                if (signal is OutputSignal output)
                {
                    Watch(name, output);
                }
                else if (signal is IEnumerable<OutputSignal> outputs)
                {
                    int index = 1;
                    foreach (OutputSignal element in outputs)
                    {
                        Watch(name + "[" + index++ + "]", element);
                    }
                }
            }
            Signal<InOutArray<StringOutput>>("TO_LIVECORE")[1].Changed += text => Receive(device.Answer(text));
            // A SIMPL join: the refresh runs on its own, as a new SIMPL+ event would.
            Signal<DigitalOutput>("REFRESH_ALL_BY_MACHINE_STATUS_OS").Changed += level =>
            {
                if (level == "1")
                {
                    machineRefresh = Task.Run(() => Push("REFRESH_ALL", 1));
                }
            };
            module.LogosSimplSharpInitialize();
            module.FunctionMain(null);
        }

        // Pushes the digital input of that name (and index, in an array); false when there is none.
        public bool Push(string name, int index)
        {
            object signal = Signal<object>(name);
            DigitalInput input = signal as DigitalInput ?? (signal as InOutArray<DigitalInput>)?.ElementAtOrDefault(index - 1);
            if (input == null)
            {
                return false;
            }
            input.Value = 1;
            input.Value = 0;
            return true;
        }

        // Puts text into FROM_LIVECORE, as if the device had sent it.
        public void Receive(string text)
        {
            if (text != "")
            {
                Signal<InOutArray<BufferInput>>("FROM_LIVECORE")[1].AddText(text);
            }
        }

        // Waits for a refresh that REFRESH_ALL_BY_MACHINE_STATUS_OS started.
        public void WaitForRefresh()
        {
            machineRefresh.Wait();
        }

        T Signal<T>(string name) where T : class
        {
            return typeof(UserModuleClass_LIVECORE_GENERAL_V3_01).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(module) as T;
        }

        void Watch(string name, OutputSignal output)
        {
            output.Changed += value =>
            {
                StringBuilder shown = new StringBuilder(name + " = ");
                foreach (char c in value)
                {
                    shown.Append(c == '\r' ? "\\r" : c == '\n' ? "\\n" : c < ' ' ? "\\x" + ((int)c).ToString("X2") : c.ToString());
                }
                OutputChanged?.Invoke(shown.ToString());
            };
        }
    }
}
