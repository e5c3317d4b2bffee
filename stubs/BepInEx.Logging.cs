// Stand-in for BepInEx's logging: each line goes to the console with its level and source name.
using System;

namespace BepInEx.Logging
{
    public static class Logger
    {
        public static ManualLogSource CreateLogSource(string sourceName) => new(sourceName);
    }

    public class ManualLogSource
    {
        public string SourceName { get; }

        public ManualLogSource(string sourceName)
        {
            SourceName = sourceName;
        }

        public void LogDebug(object data) => Log("Debug", data);

        public void LogError(object data) => Log("Error", data);

        private void Log(string level, object data)
        {
            Console.WriteLine($"[{level}:{SourceName}] {data}");
        }
    }
}
