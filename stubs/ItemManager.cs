// Stand-in for ItemManager, which registers a mod's items with Valheim (not here): it keeps every item and prefab registered, as set.
using System.Collections.Generic;

namespace ItemManager
{
    public enum CraftingTable
    {
        Disabled,
        Workbench,
        Forge,
        ArtisanTable,
        MageTable,
        BlackForge
    }

    public enum Trader
    {
        None
    }

    public class Item
    {
        public static readonly List<Item> RegisteredItems = new();

        public readonly string AssetBundleFileName;
        public readonly string PrefabName;
        public readonly LocalizeKey Name = new();
        public readonly LocalizeKey Description = new();
        public readonly CraftingRecipes Crafting = new();
        public readonly RequiredResourceList RequiredItems = new();
        public readonly RequiredResourceList RequiredUpgradeItems = new();
        public readonly Trade Trade = new();
        public int CraftAmount = 1;

        /// <summary>
        /// Only records the names and this instance. ItemManager's Item loads the prefab from the
        /// named asset bundle.
        /// </summary>
        public Item(string assetBundleFileName, string prefabName)
        {
            AssetBundleFileName = assetBundleFileName;
            PrefabName = prefabName;
            RegisteredItems.Add(this);
        }
    }

    public class LocalizeKey
    {
        public string? EnglishText { get; private set; }

        public void English(string text)
        {
            EnglishText = text;
        }
    }

    public class CraftingRecipes
    {
        public readonly List<(CraftingTable Table, int Level)> Stations = new();

        public void Add(CraftingTable table, int level)
        {
            Stations.Add((table, level));
        }
    }

    public class RequiredResourceList
    {
        public readonly List<(string ItemName, int Amount)> Requirements = new();

        public void Add(string itemName, int amount)
        {
            Requirements.Add((itemName, amount));
        }
    }

    public class Trade
    {
        public uint Price;
        public uint Stack;
        public string? RequiredGlobalKey;
        public Trader Trader;
    }

    public static class PrefabManager
    {
        public static readonly List<(string AssetBundleFileName, string PrefabName)> RegisteredPrefabs = new();

        /// <summary>
        /// Only stores the pair, unlike ItemManager, which loads and registers the prefab.
        /// </summary>
        public static void RegisterPrefab(string assetBundleFileName, string prefabName)
        {
            RegisteredPrefabs.Add((assetBundleFileName, prefabName));
        }
    }
}
