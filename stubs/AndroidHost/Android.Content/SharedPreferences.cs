// Stand-in for Android's shared preferences: each name keeps its values in one file,
// shared_prefs/<name>.xml under the app's data folder, in Android's own <map> format. There is one
// instance per name, as on Android, and Commit writes the file before it returns.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        bool Contains(string key);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    public enum FileCreationMode
    {
        Private = 0,
    }

    internal sealed class SharedPreferences : ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferences> Opened = new Dictionary<string, SharedPreferences>();

        /// <summary>Marks a key an editor removes.</summary>
        private static readonly object Removed = new object();

        private readonly string _file;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        private SharedPreferences(string file)
        {
            _file = file;
            if (!File.Exists(file))
                return;
            // Elements of other types, such as long, float or set, are skipped here, though
            // Android reads them. The next Commit then rewrites the file without them.
            foreach (var entry in XElement.Load(file).Elements())
            {
                var key = (string)entry.Attribute("name");
                switch (entry.Name.LocalName)
                {
                    case "boolean":
                        _values[key] = (bool)entry.Attribute("value");
                        break;
                    case "int":
                        _values[key] = (int)entry.Attribute("value");
                        break;
                    case "string":
                        _values[key] = entry.Value;
                        break;
                }
            }
        }

        internal static SharedPreferences Open(string name)
        {
            lock (Opened)
            {
                SharedPreferences preferences;
                if (!Opened.TryGetValue(name, out preferences))
                    Opened[name] = preferences = new SharedPreferences(Path.Combine(Context.DataDir, "shared_prefs", name + ".xml"));
                return preferences;
            }
        }

        public bool Contains(string key)
        {
            lock (_values)
                return _values.ContainsKey(key);
        }

        public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }

        public int GetInt(string key, int defValue) { return Get(key, defValue); }

        public string GetString(string key, string defValue) { return Get(key, defValue); }

        public ISharedPreferencesEditor Edit() { return new Editor(this); }

        private T Get<T>(string key, T defValue)
        {
            lock (_values)
            {
                object value;
                // A stored value of another type gives defValue here, where Android throws
                // ClassCastException.
                return _values.TryGetValue(key, out value) && value is T ? (T)value : defValue;
            }
        }

        /// <summary>Applies an editor's changes, the last change of each key winning, and writes the file.</summary>
        private bool Commit(Dictionary<string, object> changes)
        {
            lock (_values)
            {
                foreach (var change in changes)
                {
                    if (change.Value == Removed)
                        _values.Remove(change.Key);
                    else
                        _values[change.Key] = change.Value;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(_file));
                new XElement("map", _values.Select(v => v.Value is string
                    ? new XElement("string", new XAttribute("name", v.Key), v.Value)
                    : new XElement(v.Value is bool ? "boolean" : "int", new XAttribute("name", v.Key), new XAttribute("value", v.Value)))).Save(_file);
            }
            // Commit gives true whenever it returns. A failed write throws here, where Android's
            // Commit returns false.
            return true;
        }

        private sealed class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferences _preferences;
            private readonly Dictionary<string, object> _changes = new Dictionary<string, object>();

            public Editor(SharedPreferences preferences) { _preferences = preferences; }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) { _changes[key] = value; return this; }

            public ISharedPreferencesEditor PutInt(string key, int value) { _changes[key] = value; return this; }

            public ISharedPreferencesEditor PutString(string key, string value) { _changes[key] = value ?? Removed; return this; }

            public ISharedPreferencesEditor Remove(string key) { _changes[key] = Removed; return this; }

            public bool Commit() { return _preferences.Commit(_changes); }
        }
    }
}
