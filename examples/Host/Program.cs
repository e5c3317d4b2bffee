/*
 * Starts the GloriousTrinkets plugin outside the game and prints what it registered. It sets the
 * config folder, builds the plugin and runs its Awake. It then prints every entry in
 * Item.RegisteredItems and PrefabManager.RegisteredPrefabs, along with the config file path. After
 * Enter is pressed, it calls the plugin's non-public OnDestroy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using GloriousTrinkets;
using ItemManager;

namespace Host
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // This must come before the plugin is constructed, because BaseUnityPlugin's
            // constructor reads Paths.ConfigPath to place "<GUID>.cfg". With no argument, the path
            // resolves to "BepInEx/config" under the current directory.
            Paths.ConfigPath = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine("BepInEx", "config"));
            GloriousTrinketsPlugin plugin = new();
            plugin.Awake();

            foreach (Item item in Item.RegisteredItems)
            {
                Console.WriteLine($"{item.PrefabName}: {item.Name.EnglishText} - {item.Description.EnglishText}");
                foreach ((CraftingTable table, int level) in item.Crafting.Stations)
                {
                    Console.WriteLine(table == CraftingTable.Disabled
                        ? "  not craftable"
                        : $"  crafted at {table}, level {level}");
                }

                Console.WriteLine($"  requires: {Format(item.RequiredItems.Requirements)}");
                Console.WriteLine($"  upgrade: {Format(item.RequiredUpgradeItems.Requirements)}");
                Console.WriteLine($"  craft amount: {item.CraftAmount}, trader: {item.Trade.Trader}");
            }

            foreach ((string bundle, string prefab) in PrefabManager.RegisteredPrefabs)
            {
                Console.WriteLine($"sound prefab: {prefab} ({bundle})");
            }

            Console.WriteLine($"config: {plugin.Config.ConfigFilePath}");
            Console.WriteLine("Edits of the config file are reloaded; press Enter to quit.");
            Console.ReadLine();
            // The null-forgiving operator means a missing OnDestroy surfaces as a
            // NullReferenceException here.
            typeof(GloriousTrinketsPlugin).GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.NonPublic)!
                .Invoke(plugin, null);
        }

        /// <summary>
        /// An empty list gives "none". For example, [("Wood", 5), ("Stone", 2)] gives "Wood x5,
        /// Stone x2".
        /// </summary>
        private static string Format(List<(string ItemName, int Amount)> requirements) =>
            requirements.Count == 0 ? "none" : string.Join(", ", requirements.Select(r => $"{r.ItemName} x{r.Amount}"));
    }
}
