/*
 * Hosts one GloriousTrinketsPlugin for all tests in PluginTests through an xUnit class fixture.
 * HostedPlugin sends console output into a buffer, points the config path at a new temporary
 * folder, runs Awake and keeps a copy of the config file it wrote. The tests share that instance
 * and its state, and check the registered items, sound prefabs and recipes, the reloading of the
 * config file when it is edited on disk, and the saving of the config in OnDestroy. Because the
 * lock setting is shared, the tests that change it first set or read it rather than assuming a
 * starting value.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using BepInEx;
using BepInEx.Configuration;
using ItemManager;
using Xunit;
using Toggle = GloriousTrinkets.GloriousTrinketsPlugin.Toggle;

namespace GloriousTrinkets.Tests
{
    public class HostedPlugin
    {
        private readonly StringWriter _log = new();
        public readonly GloriousTrinketsPlugin Plugin;
        public readonly string ConfigFile;
        public readonly string ConfigAfterAwake;

        public HostedPlugin()
        {
            // The stub logger writes to the console, so the plugin's log lines collect in _log,
            // which LogText reads. This redirect holds for the whole process.
            Console.SetOut(_log);
            // A fresh folder makes Awake create a new config file rather than reading one left by
            // an earlier run.
            Paths.ConfigPath = Directory.CreateTempSubdirectory().FullName;
            Plugin = new();
            Plugin.Awake();
            ConfigFile = Path.Combine(Paths.ConfigPath, "drarono.GloriousTrinkets.cfg");
            ConfigAfterAwake = File.ReadAllText(ConfigFile);
        }

        /// <summary>
        /// Reads the plugin's private static field by reflection; if the field is renamed, GetField
        /// returns null and the ! lets this fail with an exception.
        /// </summary>
        public ConfigEntry<Toggle> LockConfiguration => (ConfigEntry<Toggle>)typeof(GloriousTrinketsPlugin)
            .GetField("_serverConfigLocked", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;

        public string LogText
        {
            get
            {
                // Console.Out is the synchronized writer that SetOut installed, and it locks on
                // itself, so this read cannot overlap a log write from another thread.
                lock (Console.Out)
                {
                    return _log.ToString();
                }
            }
        }
    }

    public class PluginTests : IClassFixture<HostedPlugin>
    {
        private readonly HostedPlugin _host;

        public PluginTests(HostedPlugin host)
        {
            _host = host;
        }

        /// <summary>
        /// Checks up to 50 times with 100 ms pauses, about five seconds in all, then returns the
        /// result of one last check.
        /// </summary>
        private static bool Poll(Func<bool> condition)
        {
            for (int i = 0; i < 50 && !condition(); i++)
            {
                Thread.Sleep(100);
            }

            return condition();
        }

        [Fact]
        public void AwakeRegistersItemsSoundsAndWritesLockedConfig()
        {
            Assert.Equal(35, Item.RegisteredItems.Count);
            Assert.Equal(
                new[] { "sfx_BluntRip", "sfx_mrow", "sfx_wolphowl", "sfx_PumpkinJingle" }
                    .Select(prefab => ("glorioustrinkets", prefab)),
                PrefabManager.RegisteredPrefabs);
            // Line endings are normalized so the match holds on any platform's newline style.
            Assert.Contains(
                "[1 - General]\n\n## If on, the configuration is locked and can be changed by server admins only. [Synced with Server]\nLock Configuration = On\n",
                _host.ConfigAfterAwake.ReplaceLineEndings("\n"));
        }

        [Fact]
        public void ItemsCarryTheirRecipes()
        {
            Item blunt = Item.RegisteredItems.Single(item => item.PrefabName == "TrinketBlunt_CT");
            Assert.Equal("The Temu Toker", blunt.Name.EnglishText);
            Assert.Equal("You know, something like this could really save you.", blunt.Description.EnglishText);
            Assert.Equal(new[] { (CraftingTable.Workbench, 1) }, blunt.Crafting.Stations);
            Assert.Equal(new[] { ("AncientSeed", 5), ("LeatherScraps", 10), ("Guck", 5) }, blunt.RequiredItems.Requirements);
            Assert.Equal(new[] { ("Guck", 1), ("LeatherScraps", 1) }, blunt.RequiredUpgradeItems.Requirements);
            Assert.Equal(1, blunt.CraftAmount);
            Assert.Equal(Trader.None, blunt.Trade.Trader);
            Assert.All(
                Item.RegisteredItems.Where(item => item.PrefabName is "WolpCape_CT" or "SillyCatCape_CT"),
                item => Assert.Equal(CraftingTable.Disabled, item.Crafting.Stations.Single().Table));
        }

        [Fact]
        public void EditedConfigIsReloadedAndABadValueKeepsTheLastGoodOne()
        {
            GC.Collect();
            // Starting from On makes the change to Off visible, whatever earlier tests left.
            _host.LockConfiguration.Value = Toggle.On;
            File.WriteAllText(_host.ConfigFile, "[1 - General]\nLock Configuration = Off\n");
            Assert.True(Poll(() => _host.LockConfiguration.Value == Toggle.Off));

            // Remembers the log length so that only lines written after this point are searched.
            int logged = _host.LogText.Length;
            File.WriteAllText(_host.ConfigFile, "[1 - General]\nLock Configuration = Maybe\n");
            Assert.True(Poll(() => _host.LogText[logged..]
                .Contains("[Error:GloriousTrinkets] There was an issue loading your drarono.GloriousTrinkets.cfg")));
            // "Maybe" is not a Toggle value, so the setting stays at the Off read before.
            Assert.Equal(Toggle.Off, _host.LockConfiguration.Value);
        }

        [Fact]
        public void OnDestroySavesTheConfig()
        {
            // Flipping the current value ensures the assertion cannot pass on text already in the
            // file.
            Toggle value = _host.LockConfiguration.Value == Toggle.On ? Toggle.Off : Toggle.On;
            _host.LockConfiguration.Value = value;
            // OnDestroy is not public, so it is called by reflection.
            typeof(GloriousTrinketsPlugin).GetMethod("OnDestroy", BindingFlags.Instance | BindingFlags.NonPublic)!
                .Invoke(_host.Plugin, null);
            Assert.Contains($"Lock Configuration = {value}", File.ReadAllText(_host.ConfigFile));
        }
    }
}
