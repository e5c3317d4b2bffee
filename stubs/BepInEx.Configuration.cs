// Stand-in for BepInEx's config system: entries bound to a .cfg file that is written, saved and reloaded for real.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace BepInEx.Configuration
{
    public abstract class AcceptableValueBase
    {
    }

    public class ConfigDescription
    {
        public string Description { get; }
        public AcceptableValueBase? AcceptableValues { get; }
        public object[] Tags { get; }

        public ConfigDescription(string description, AcceptableValueBase? acceptableValues = null, params object[] tags)
        {
            Description = description;
            AcceptableValues = acceptableValues;
            Tags = tags;
        }
    }

    public abstract class ConfigEntryBase
    {
        public string Section { get; }
        public string Key { get; }
        public ConfigDescription Description { get; }

        protected ConfigEntryBase(string section, string key, ConfigDescription description)
        {
            Section = section;
            Key = key;
            Description = description;
        }

        public abstract string GetSerializedValue();

        public abstract void SetSerializedValue(string value);
    }

    public class ConfigEntry<T> : ConfigEntryBase
    {
        /// <summary>
        /// AcceptableValues is never applied and no SettingChanged event is raised here. In
        /// BepInEx, setting Value clamps it to the acceptable values and raises SettingChanged.
        /// </summary>
        public T Value { get; set; }

        public ConfigEntry(string section, string key, T defaultValue, ConfigDescription description)
            : base(section, key, description)
        {
            Value = defaultValue;
        }

        public override string GetSerializedValue() => Convert.ToString(Value, CultureInfo.InvariantCulture) ?? "";

        public override void SetSerializedValue(string value)
        {
            Value = (T)(typeof(T).IsEnum
                ? Enum.Parse(typeof(T), value)
                : Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture));
        }
    }

    public class ConfigFile
    {
        private readonly List<ConfigEntryBase> _entries = new();

        public string ConfigFilePath { get; }

        public ConfigFile(string configPath)
        {
            ConfigFilePath = configPath;
        }

        /// <summary>
        /// Binding the same section and key twice adds a second entry in this stub. BepInEx instead
        /// returns the entry already bound, and throws if the type differs.
        /// </summary>
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, ConfigDescription configDescription)
        {
            ConfigEntry<T> entry = new(section, key, defaultValue, configDescription);
            if (ReadFile().TryGetValue((section, key), out string? value))
            {
                entry.SetSerializedValue(value);
            }

            _entries.Add(entry);
            Save();
            return entry;
        }

        public void Save()
        {
            StringBuilder text = new();
            foreach (IGrouping<string, ConfigEntryBase> section in _entries.GroupBy(entry => entry.Section))
            {
                text.AppendLine($"[{section.Key}]").AppendLine();
                foreach (ConfigEntryBase entry in section)
                {
                    text.AppendLine($"## {entry.Description.Description}");
                    text.AppendLine($"{entry.Key} = {entry.GetSerializedValue()}").AppendLine();
                }
            }

            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(ConfigFilePath))!);
            File.WriteAllText(ConfigFilePath, text.ToString());
        }

        public void Reload()
        {
            Dictionary<(string, string), string> values = ReadFile();
            foreach (ConfigEntryBase entry in _entries)
            {
                if (values.TryGetValue((entry.Section, entry.Key), out string? value))
                {
                    entry.SetSerializedValue(value);
                }
            }
        }

        private Dictionary<(string, string), string> ReadFile()
        {
            Dictionary<(string, string), string> values = new();
            if (!File.Exists(ConfigFilePath))
            {
                return values;
            }

            string section = "";
            foreach (string line in File.ReadAllLines(ConfigFilePath).Select(line => line.Trim()))
            {
                int equals = line.IndexOf('=');
                if (line.StartsWith('[') && line.EndsWith(']'))
                {
                    section = line[1..^1];
                }
                else if (!line.StartsWith('#') && equals > 0)
                {
                    values[(section, line[..equals].Trim())] = line[(equals + 1)..].Trim();
                }
            }

            return values;
        }
    }
}
