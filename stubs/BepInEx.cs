// Stand-in for the BepInEx mod loader that hosts the plugin: its attribute, plugin base, config folder and threading helper.
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using BepInEx.Configuration;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID { get; }
        public string Name { get; }
        public string Version { get; }

        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = Version;
        }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        public ConfigFile Config { get; }

        protected BaseUnityPlugin()
        {
            // Without BepInPlugin, this throws NullReferenceException at metadata.GUID, whereas
            // BepInEx throws InvalidOperationException.
            BepInPlugin metadata = GetType().GetCustomAttribute<BepInPlugin>()!;
            Config = new(Path.Combine(Paths.ConfigPath, metadata.GUID + ".cfg"));
        }
    }

    public static class Paths
    {
        public static string ConfigPath { get; set; } = "";
    }

    public static class ThreadingHelper
    {
        public static ISynchronizeInvoke? SynchronizingObject { get; set; }
    }
}
