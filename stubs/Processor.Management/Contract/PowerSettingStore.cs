// Stand-in for Windows' processor power management: the machine's power settings, kept in this
// process.
using System.Collections.Generic;

namespace Processor.Management.Contract
{
    /// <summary>
    /// Values staged on one instance reach the machine's settings, which every instance reads, only
    /// at Commit.
    /// </summary>
    internal class PowerSettingStore
    {
        private static readonly Dictionary<string, object> _machineSettings = new Dictionary<string, object>();
        private readonly Dictionary<string, object> _staged = new Dictionary<string, object>();

        public void Stage(string name, object value)
        {
            _staged[name] = value;
        }

        /// <summary>
        /// The value a Commit would leave: the staged one, else the machine's.
        /// </summary>
        public T GetPending<T>(string name)
        {
            object value;
            return _staged.TryGetValue(name, out value) ? (T)value : Get<T>(name);
        }

        /// <summary>
        /// The machine's value; a setting never committed reads as its type's default.
        /// </summary>
        public T Get<T>(string name)
        {
            lock (_machineSettings)
            {
                object value;
                return _machineSettings.TryGetValue(name, out value) ? (T)value : default(T);
            }
        }

        public void Commit()
        {
            lock (_machineSettings)
            {
                foreach (KeyValuePair<string, object> setting in _staged)
                {
                    _machineSettings[setting.Key] = setting.Value;
                }
            }
            _staged.Clear();
        }
    }
}
