// Stand-in for ServerSync, which syncs config entries with the Valheim server (not here): it keeps what it is given.
using System.Collections.Generic;
using BepInEx.Configuration;

namespace ServerSync
{
    public class ConfigSync
    {
        public readonly string Name;
        public string? DisplayName;
        public string? CurrentVersion;
        public string? MinimumRequiredVersion;
        public ConfigEntryBase? LockingConfigEntry { get; private set; }
        public readonly List<ConfigEntryBase> SyncedEntries = new();

        public ConfigSync(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Only stores the entry here; in ServerSync, the locking entry decides whether clients
        /// other than server admins may change synced values.
        /// </summary>
        public void AddLockingConfigEntry<T>(ConfigEntry<T> lockingConfig)
        {
            LockingConfigEntry = lockingConfig;
        }

        public SyncedConfigEntry<T> AddConfigEntry<T>(ConfigEntry<T> configEntry)
        {
            SyncedEntries.Add(configEntry);
            return new(configEntry);
        }
    }

    public class SyncedConfigEntry<T>
    {
        public readonly ConfigEntry<T> SourceConfig;
        public bool SynchronizedConfig = true;

        public SyncedConfigEntry(ConfigEntry<T> sourceConfig)
        {
            SourceConfig = sourceConfig;
        }
    }
}
