/*
 * Registers a BepInEx plugin that adds a set of craftable trinkets, capes, sheathed swords and
 * tomes, each loaded from the "glorioustrinkets" asset bundle through ItemManager, plus four extra
 * sound prefabs from the same bundle. Awake does all the setup in order: it loads translations,
 * binds the one locking config entry through ServerSync, declares every item's name, description,
 * station and costs, registers the sound prefabs, applies the Harmony patches in this assembly and
 * starts a file watcher. The watcher reloads the BepInEx config whenever the config file changes
 * on disk, and OnDestroy saves it. The shared ConfigSync instance, keyed by the plugin GUID, ties
 * local config entries to the server's copies.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using JetBrains.Annotations;
using ServerSync;
using LocalizationManager;
using HarmonyLib;
using UnityEngine;
using ItemManager;
namespace GloriousTrinkets
{
    /// <summary>
    /// The GUID, display name and version passed here also key the Harmony instance, the ConfigSync
    /// instance and the config file name, so changing ModGUID moves all three at once.
    /// </summary>
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    public class GloriousTrinketsPlugin : BaseUnityPlugin
    {
        internal const string ModName = "GloriousTrinkets";
        internal const string ModVersion = "2.0.0";
        internal const string Author = "drarono";
        /// <summary>
        /// Joins the author constant and ModName with a dot, giving the identifier used for the
        /// plugin, Harmony and ServerSync.
        /// </summary>
        private const string ModGUID = Author + "." + ModName;
        /// <summary>
        /// The config file is named after the GUID, so it is the GUID followed by ".cfg".
        /// </summary>
        private static string ConfigFileName = ModGUID + ".cfg";
        /// <summary>
        /// Absolute path of the config file, built from the BepInEx config folder, the platform's
        /// directory separator and the file name; ReadConfigValues checks it before reloading.
        /// </summary>
        private static string ConfigFileFullPath = Paths.ConfigPath + Path.DirectorySeparatorChar + ConfigFileName;
        internal static string ConnectionError = "";

        /// <summary>
        /// One log source named after the mod, shared by every static and instance method here.
        /// </summary>
        public static readonly ManualLogSource GloriousTrinketsLogger =
            BepInEx.Logging.Logger.CreateLogSource(ModName);

        /// <summary>
        /// MinimumRequiredVersion equals CurrentVersion, so ServerSync accepts a peer only when it
        /// reports at least this exact version. Entries from config&lt;T&gt; and the locking entry
        /// are registered on this object.
        /// </summary>
        private static readonly ConfigSync ConfigSync = new(ModGUID)
            { DisplayName = ModName, CurrentVersion = ModVersion, MinimumRequiredVersion = ModVersion };

        /// <summary>
        /// Used as the config value type instead of bool, so the file stores the words On or Off;
        /// the numbers fix their underlying integer values.
        /// </summary>
        public enum Toggle
        {
            On = 1,
            Off = 0
        }

        /// <summary>
        /// Harmony instance whose id is the plugin GUID; Awake uses it to apply every patch class
        /// in this assembly.
        /// </summary>
        private readonly Harmony _harmony = new(ModGUID);
        /// <summary>
        /// Holds the watcher built in SetupWatcher for the plugin's lifetime; it starts as null!
        /// and is only assigned once SetupWatcher has run.
        /// </summary>
        private FileSystemWatcher _watcher = null!;
        /// <summary>
        /// Set in Awake before any item is declared, and registered as ServerSync's locking entry.
        /// </summary>
        private static ConfigEntry<Toggle> _serverConfigLocked = null!;
        private static ConfigEntry<Toggle> _recipeIsActiveConfig = null!;


        public void Awake()
        {
            
            // Translations load first, before any item names or descriptions are set below.
            LocalizationManager.Localizer.Load();
            
            // Goes through the config<T> helper, so it is bound, registered with ConfigSync and
            // marked synchronized, and its description gains the " [Synced with Server]" suffix.
            _serverConfigLocked = config("1 - General", "Lock Configuration", Toggle.On,
                "If on, the configuration is locked and can be changed by server admins only.");
            // Makes this entry the lock: while it is On, ServerSync lets only server admins change
            // synced values, and while it is Off clients keep their own values.
            ConfigSync.AddLockingConfigEntry(_serverConfigLocked);
            
            
            //This starts the blunt trinket code

            #region Blunt

            Item BluntTrinket = new Item("glorioustrinkets", "TrinketBlunt_CT");
            // Every item below follows the same pattern: new Item(bundle, prefab) loads the named
            // prefab from the "glorioustrinkets" bundle, Name and Description set the English
            // text, Crafting.Add picks the station and the minimum station level (1 throughout),
            // RequiredItems lists the first-craft cost and RequiredUpgradeItems the cost for each
            // quality upgrade.
            BluntTrinket.Name.English("The Temu Toker");
            BluntTrinket.Description.English("You know, something like this could really save you.");
            // Crafted at the Workbench, like the crown bracers, toxic earring and most capes; most
            // other trinkets use the ArtisanTable.
            BluntTrinket.Crafting.Add(CraftingTable.Workbench, 1);
            BluntTrinket.RequiredItems.Add("AncientSeed", 5);
            BluntTrinket.RequiredItems.Add("LeatherScraps", 10);
            BluntTrinket.RequiredItems.Add("Guck", 5);
            BluntTrinket.RequiredUpgradeItems.Add("Guck", 1);
            BluntTrinket.RequiredUpgradeItems.Add("LeatherScraps", 1);
            // CraftAmount 1 means one craft yields a single item; every item here uses 1.
            BluntTrinket.CraftAmount = 1;
            // All items share the same trade block: price 0, stack 0, global key
            // "defeated_bonemass" and Trader.None.
            BluntTrinket.Trade.Price = 0;
            BluntTrinket.Trade.Stack = 0;
            BluntTrinket.Trade.RequiredGlobalKey = "defeated_bonemass";
            BluntTrinket.Trade.Trader = Trader.None;

            #endregion

            
            
            #region SilverCrown

            Item SilverCrown = new Item("glorioustrinkets", "TrinketSilverCrown_CT");
            SilverCrown.Name.English("Tiara of Frost");
            SilverCrown.Description.English("A formidable princess once ruled these mountains, all thats left is this crown.");
            // The required trophy is one of several single-count ingredients; most materials here
            // come in fives or tens.
            SilverCrown.Crafting.Add(CraftingTable.ArtisanTable, 1);
            SilverCrown.RequiredItems.Add("Silver", 10);
            SilverCrown.RequiredItems.Add("Crystal", 10);
            SilverCrown.RequiredItems.Add("TrophySGolem", 1);
            SilverCrown.RequiredUpgradeItems.Add("Silver", 1);
            SilverCrown.RequiredUpgradeItems.Add("Crystal", 1);
            SilverCrown.CraftAmount = 1;
            SilverCrown.Trade.Price = 0;
            SilverCrown.Trade.Stack = 0;
            SilverCrown.Trade.RequiredGlobalKey = "defeated_bonemass";
            SilverCrown.Trade.Trader = Trader.None;

            #endregion

            #region OceanCrown

            Item OceanCrown = new Item("glorioustrinkets", "TrinketOceanCrown_CT");
            OceanCrown.Name.English("Crown of Shells");
            OceanCrown.Description.English("Once gifted to a human by a mermaid, the human betrayed her, and thus the crown was seeped in blood.");
            OceanCrown.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // This recipe lists five ingredients at 5 each, 25 items in total. Only the tooth and
            // scale come back, at 1 each, as upgrade costs.
            OceanCrown.RequiredItems.Add("BoneMawSerpentMeat", 5);
            OceanCrown.RequiredItems.Add("BonemawSerpentTooth", 5);
            OceanCrown.RequiredItems.Add("Chitin", 5);
            OceanCrown.RequiredItems.Add("SerpentMeat", 5);
            OceanCrown.RequiredItems.Add("SerpentScale", 5);
            OceanCrown.RequiredUpgradeItems.Add("BonemawSerpentTooth", 1);
            OceanCrown.RequiredUpgradeItems.Add("SerpentScale", 1);
            OceanCrown.CraftAmount = 1;
            OceanCrown.Trade.Price = 0;
            OceanCrown.Trade.Stack = 0;
            OceanCrown.Trade.RequiredGlobalKey = "defeated_bonemass";
            OceanCrown.Trade.Trader = Trader.None;
            
            #endregion
         
            #region RedRing

            Item RingOfBlood = new Item("glorioustrinkets", "TrinketRedRing_CT");
            RingOfBlood.Name.English("Ancient Blood Ring");
            RingOfBlood.Description.English("The blood of an archdevil runs through this ring, using it could be beneficial.");
            RingOfBlood.Crafting.Add(CraftingTable.ArtisanTable, 1);
            RingOfBlood.RequiredItems.Add("Bronze", 10);
            RingOfBlood.RequiredItems.Add("TrophySeeker", 5);
            RingOfBlood.RequiredItems.Add("Bloodbag", 10);
            RingOfBlood.RequiredItems.Add("GiantBloodSack", 10);
            // The upgrade materials do not match the crafting materials: crafting uses bronze,
            // trophies and blood items, while upgrading takes one each of the two crystal items,
            // the same pair the Dwarven Anklet uses.
            RingOfBlood.RequiredUpgradeItems.Add("StarCrystal_CE", 1);
            RingOfBlood.RequiredUpgradeItems.Add("MoonCrystal_CE", 1);
            RingOfBlood.CraftAmount = 1;
            RingOfBlood.Trade.Price = 0;
            RingOfBlood.Trade.Stack = 0;
            RingOfBlood.Trade.RequiredGlobalKey = "defeated_bonemass";
            RingOfBlood.Trade.Trader = Trader.None;
            
            #endregion
        
            #region EitrRing

            Item RingOfEitr = new Item("glorioustrinkets", "TrinketEitrRing_CT");
            RingOfEitr.Name.English("Black Eitr Ring");
            RingOfEitr.Description.English("Infused with intense magical energy, every mage needs this.");
            RingOfEitr.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // BlackCore appears in both lists: 2 for the first craft and 1 per upgrade.
            RingOfEitr.RequiredItems.Add("BlackCore", 2);
            RingOfEitr.RequiredItems.Add("BlackMetal", 5);
            RingOfEitr.RequiredItems.Add("Eitr", 10);
            RingOfEitr.RequiredUpgradeItems.Add("BlackCore", 1);
            RingOfEitr.RequiredUpgradeItems.Add("Eitr", 1);
            RingOfEitr.CraftAmount = 1;
            RingOfEitr.Trade.Price = 0;
            RingOfEitr.Trade.Stack = 0;
            RingOfEitr.Trade.RequiredGlobalKey = "defeated_bonemass";
            RingOfEitr.Trade.Trader = Trader.None;
            
            #endregion



            #region FalseSilver

            Item FalseSilver = new Item("glorioustrinkets", "TrinketSilverSword_CT");
            FalseSilver.Name.English("False Silver");
            FalseSilver.Description.English("A mere replica of the real thing, but masterfully crafted regardless.");
            FalseSilver.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // Silver 10 and Ruby 5 also show up in other recipes: the crown and Three Piece take
            // 10 silver, and the bracers take 5 ruby.
            FalseSilver.RequiredItems.Add("Silver", 10);
            FalseSilver.RequiredItems.Add("Obsidian", 10);
            FalseSilver.RequiredItems.Add("Ruby", 5);
            FalseSilver.RequiredUpgradeItems.Add("Obsidian", 1);
            FalseSilver.RequiredUpgradeItems.Add("Ruby", 1);
            FalseSilver.CraftAmount = 1;
            FalseSilver.Trade.Price = 0;
            FalseSilver.Trade.Stack = 0;
            FalseSilver.Trade.RequiredGlobalKey = "defeated_bonemass";
            FalseSilver.Trade.Trader = Trader.None;

            #endregion
            
            #region Devil's Horns

            Item Horns = new Item("glorioustrinkets", "TrinketHorns_CT");
            Horns.Name.English("Devilish Horns");
            Horns.Description.English("Demonic horns torn from a devil, they emanate a sinister energy.");
            Horns.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // Morgen trophy 1, wolf fangs 10 and mandibles 2 form the first craft; upgrades take
            // only fangs and mandibles, never another trophy.
            Horns.RequiredItems.Add("TrophyMorgen", 1);
            Horns.RequiredItems.Add("WolfFang", 10);
            Horns.RequiredItems.Add("Mandible", 2);
            Horns.RequiredUpgradeItems.Add("WolfFang", 1);
            Horns.RequiredUpgradeItems.Add("Mandible", 1);
            Horns.CraftAmount = 1;
            Horns.Trade.Price = 0;
            Horns.Trade.Stack = 0;
            Horns.Trade.RequiredGlobalKey = "defeated_bonemass";
            Horns.Trade.Trader = Trader.None;

            #endregion
            
            #region Goggles

            Item Goggles = new Item("glorioustrinkets", "TrinketGoggles_CT");
            Goggles.Name.English("Tinker's Goggles");
            Goggles.Description.English("Maybe with these, I can finally see beyond the veil.");
            Goggles.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // This is the only recipe with four items of which one is a cogwheel, at 2, while
            // copper and crystal are at 10.
            Goggles.RequiredItems.Add("Copper", 10);
            Goggles.RequiredItems.Add("Crystal", 10);
            Goggles.RequiredItems.Add("Needle", 5);
            Goggles.RequiredItems.Add("CharredCogwheel", 2);
            Goggles.RequiredUpgradeItems.Add("Needle", 1);
            Goggles.RequiredUpgradeItems.Add("Copper", 1);
            Goggles.CraftAmount = 1;
            Goggles.Trade.Price = 0;
            Goggles.Trade.Stack = 0;
            Goggles.Trade.RequiredGlobalKey = "defeated_bonemass";
            Goggles.Trade.Trader = Trader.None;
            #endregion

            #region SunBrooch

            Item SunBrooch = new Item("glorioustrinkets", "TrinketSunBrooch_CT");
            SunBrooch.Name.English("Sun Brooch");
            SunBrooch.Description.English("With shining might, smite down the undead and spirits that cross you.");
            SunBrooch.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // Eitr and ectoplasm, 10 each, are both reused 1 each for upgrades; the trophy is
            // needed only once.
            SunBrooch.RequiredItems.Add("Eitr", 10);
            SunBrooch.RequiredItems.Add("Ectoplasm", 10);
            SunBrooch.RequiredItems.Add("TrophySkeletonHildir", 1);
            SunBrooch.RequiredUpgradeItems.Add("Eitr", 1);
            SunBrooch.RequiredUpgradeItems.Add("Ectoplasm", 1);
            SunBrooch.CraftAmount = 1;
            SunBrooch.Trade.Price = 0;
            SunBrooch.Trade.Stack = 0;
            SunBrooch.Trade.RequiredGlobalKey = "defeated_bonemass";
            SunBrooch.Trade.Trader = Trader.None;

            #endregion

            #region Pumpkin

            Item Pumpkin = new Item("glorioustrinkets", "TrinketPumpkin_CT");
            Pumpkin.Name.English("Hell's Pumpkin");
            Pumpkin.Description.English("A scorching pumpkin head, some say that it was used by an ancient dullahan.");
            Pumpkin.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // Resin at 20 is the largest amount among the trinket rings and crowns; the cores and
            // trophies are in fives and tens.
            Pumpkin.RequiredItems.Add("CharcoalResin", 20);
            Pumpkin.RequiredItems.Add("SurtlingCore", 10);
            Pumpkin.RequiredItems.Add("MoltenCore", 5);
            Pumpkin.RequiredItems.Add("TrophySurtling", 5);
            Pumpkin.RequiredUpgradeItems.Add("SurtlingCore", 1);
            Pumpkin.RequiredUpgradeItems.Add("MoltenCore", 1);
            Pumpkin.CraftAmount = 1;
            Pumpkin.Trade.Price = 0;
            Pumpkin.Trade.Stack = 0;
            Pumpkin.Trade.RequiredGlobalKey = "defeated_bonemass";
            Pumpkin.Trade.Trader = Trader.None;
            #endregion

            #region RuneBracelet

            Item BraceletRuneGold = new Item("glorioustrinkets", "TrinketBraceletGold_CT");
            BraceletRuneGold.Name.English("Runic Bracelet");
            BraceletRuneGold.Description.English("Effused with a weak magic, it can provide a burst to your vitality.");
            BraceletRuneGold.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // Surtling cores are only needed for the first craft; upgrades take one bronze and one
            // ruby.
            BraceletRuneGold.RequiredItems.Add("SurtlingCore", 5);
            BraceletRuneGold.RequiredItems.Add("Bronze", 10);
            BraceletRuneGold.RequiredItems.Add("Ruby", 5);
            BraceletRuneGold.RequiredUpgradeItems.Add("Bronze", 1);
            BraceletRuneGold.RequiredUpgradeItems.Add("Ruby", 1);
            BraceletRuneGold.CraftAmount = 1;
            BraceletRuneGold.Trade.Price = 0;
            BraceletRuneGold.Trade.Stack = 0;
            BraceletRuneGold.Trade.RequiredGlobalKey = "defeated_bonemass";
            BraceletRuneGold.Trade.Trader = Trader.None;

            #endregion
        
            #region CrownBracers

            Item CrownBracers = new Item("glorioustrinkets", "TrinketCrownBracers_CT");
            CrownBracers.Name.English("Bracers of the Crown");
            CrownBracers.Description.English("Beat them down, as royalty...");
            // Crafted at the Workbench, unlike most trinkets.
            CrownBracers.Crafting.Add(CraftingTable.Workbench, 1);
            CrownBracers.RequiredItems.Add("Iron", 10);
            CrownBracers.RequiredItems.Add("Tar", 10);
            CrownBracers.RequiredItems.Add("Ruby", 5);
            CrownBracers.RequiredUpgradeItems.Add("Tar", 1);
            CrownBracers.RequiredUpgradeItems.Add("Ruby", 1);
            CrownBracers.CraftAmount = 1;
            CrownBracers.Trade.Price = 0;
            CrownBracers.Trade.Stack = 0;
            CrownBracers.Trade.RequiredGlobalKey = "defeated_bonemass";
            CrownBracers.Trade.Trader = Trader.None;
            #endregion

            #region DwarvenAnklet

            Item DwarvenAnklet = new Item("glorioustrinkets", "TrinketLightningAnklet_CT");
            DwarvenAnklet.Name.English("Dwarven Anklet");
            DwarvenAnklet.Description.English("An ancient dwarven anklet infused with powers of lightning and speed.");
            DwarvenAnklet.Crafting.Add(CraftingTable.ArtisanTable, 1);
            DwarvenAnklet.RequiredItems.Add("Thunderstone", 10);
            DwarvenAnklet.RequiredItems.Add("Bronze", 10);
            DwarvenAnklet.RequiredItems.Add("TrophyDvergr", 1);
            // Upgrade costs are the same two crystal items as the blood ring, not the thunderstone
            // or bronze used to craft it.
            DwarvenAnklet.RequiredUpgradeItems.Add("StarCrystal_CE", 1);
            DwarvenAnklet.RequiredUpgradeItems.Add("MoonCrystal_CE", 1);
            DwarvenAnklet.CraftAmount = 1;
            DwarvenAnklet.Trade.Price = 0;
            DwarvenAnklet.Trade.Stack = 0;
            DwarvenAnklet.Trade.RequiredGlobalKey = "defeated_bonemass";
            DwarvenAnklet.Trade.Trader = Trader.None;
            #endregion

            #region The Three Piece

            Item TrinketThreePiece = new Item("glorioustrinkets", "TrinketThreePiece_CT");
            TrinketThreePiece.Name.English("The Three Piece");
            TrinketThreePiece.Description.English("They say the fourth piece is behind him...");
            TrinketThreePiece.Crafting.Add(CraftingTable.ArtisanTable, 1);
            TrinketThreePiece.RequiredItems.Add("Silver", 10);
            TrinketThreePiece.RequiredItems.Add("Iron", 10);
            TrinketThreePiece.RequiredItems.Add("LinenThread", 5);
            // The goblin brute trophy is the single one-off ingredient; linen and iron repeat at 1
            // each for upgrades.
            TrinketThreePiece.RequiredItems.Add("TrophyGoblinBruteBrosBrute", 1);
            TrinketThreePiece.RequiredUpgradeItems.Add("LinenThread", 1);
            TrinketThreePiece.RequiredUpgradeItems.Add("Iron", 1);
            TrinketThreePiece.CraftAmount = 1;
            TrinketThreePiece.Trade.Price = 0;
            TrinketThreePiece.Trade.Stack = 0;
            TrinketThreePiece.Trade.RequiredGlobalKey = "defeated_bonemass";
            TrinketThreePiece.Trade.Trader = Trader.None;
            #endregion

            #region Poison Earring

            Item EarringPoison = new Item("glorioustrinkets", "TrinketEarringPoison_CT");
            EarringPoison.Name.English("Toxic Earring");
            EarringPoison.Description.English("Toxic earrings, they have an unpleasant smell to them...");
            // Another Workbench recipe; the blob trophy is needed 5 times for the first craft but
            // not for upgrades.
            EarringPoison.Crafting.Add(CraftingTable.Workbench, 1);
            EarringPoison.RequiredItems.Add("Bronze", 10);
            EarringPoison.RequiredItems.Add("Guck", 10);
            EarringPoison.RequiredItems.Add("Ooze", 10);
            EarringPoison.RequiredItems.Add("TrophyBlob", 5);
            EarringPoison.RequiredUpgradeItems.Add("Guck", 1);
            EarringPoison.RequiredUpgradeItems.Add("Ooze", 1);
            EarringPoison.CraftAmount = 1;
            EarringPoison.Trade.Price = 0;
            EarringPoison.Trade.Stack = 0;
            EarringPoison.Trade.RequiredGlobalKey = "defeated_bonemass";
            EarringPoison.Trade.Trader = Trader.None;
            #endregion
           
            #region BellyPlate
            Item BellyPlate = new Item("glorioustrinkets", "TrinketBellyPlate_CT");
            BellyPlate.Name.English("Demonic Belt");
            BellyPlate.Description.English("Your tummy is slightly demonic now...");
            BellyPlate.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // The largest amounts in any recipe: 1000 coins plus 100 black marble and 100 stone
            // for the craft, and only coins, 100 each time, for an upgrade.
            BellyPlate.RequiredItems.Add("Coins", 1000);
            BellyPlate.RequiredItems.Add("BlackMarble", 100);
            BellyPlate.RequiredItems.Add("Stone", 100);
            BellyPlate.RequiredUpgradeItems.Add("Coins", 100);
            BellyPlate.CraftAmount = 1;
            BellyPlate.Trade.Price = 0;
            BellyPlate.Trade.Stack = 0;
            BellyPlate.Trade.RequiredGlobalKey = "defeated_bonemass";
            BellyPlate.Trade.Trader = Trader.None;
            #endregion
            // This region below starts my cape stuffs
            #region CAPES

            #region Swamp

            Item SwampCape = new Item("glorioustrinkets", "SwampCape_CT");
            // Capes follow the same pattern as the trinkets; many of them, like this one, take
            // existing capes as ingredients, here one deer hide cape and one troll hide cape, plus
            // 15 guck and 15 root.
            SwampCape.Name.English("Swamplord's Cape");
            SwampCape.Description.English("A mystical swampy cape, filled with goopy energy and dreary thoughts...");
            SwampCape.Crafting.Add(CraftingTable.Workbench, 1);
            SwampCape.RequiredItems.Add("CapeDeerHide", 1);
            SwampCape.RequiredItems.Add("CapeTrollHide", 1);
            SwampCape.RequiredItems.Add("Guck", 15);
            SwampCape.RequiredItems.Add("Root", 15);
            SwampCape.RequiredUpgradeItems.Add("Guck", 1);
            SwampCape.RequiredUpgradeItems.Add("Root", 1);
            SwampCape.CraftAmount = 1;
            SwampCape.Trade.Price = 0;
            SwampCape.Trade.Stack = 0;
            SwampCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            SwampCape.Trade.Trader = Trader.None;
            #endregion

            #region Red Cape

            Item RedCape = new Item("glorioustrinkets", "RedCape_CT");
            RedCape.Name.English("Bloodsoaked Cape");
            RedCape.Description.English("Once it was a nice tan lox cape, now? It's been soaked in goblin blood.");
            RedCape.Crafting.Add(CraftingTable.Workbench, 1);
            // Takes one existing lox cape; upgrades take 2 blood bags and 1 goblin trophy each.
            RedCape.RequiredItems.Add("CapeLox", 1);
            RedCape.RequiredItems.Add("Bloodbag", 10);
            RedCape.RequiredItems.Add("TrophyGoblin", 5);
            RedCape.RequiredUpgradeItems.Add("Bloodbag", 2);
            RedCape.RequiredUpgradeItems.Add("TrophyGoblin", 1);
            RedCape.CraftAmount = 1;
            RedCape.Trade.Price = 0;
            RedCape.Trade.Stack = 0;
            RedCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            RedCape.Trade.Trader = Trader.None;
            #endregion

            #region Purple Cape

            Item PurpleCape = new Item("glorioustrinkets", "PurpleCape_CT");
            PurpleCape.Name.English("Raven's Caress");
            PurpleCape.Description.English("A feather cape, altered using magic to be more resistant to the elements, though feathers still burn.");
            // The only cape made at the MageTable; the upgrade adds powdered dragon egg, which the
            // first craft does not need.
            PurpleCape.Crafting.Add(CraftingTable.MageTable, 1);
            PurpleCape.RequiredItems.Add("CapeFeather", 1);
            PurpleCape.RequiredItems.Add("CelestialFeather", 5);
            PurpleCape.RequiredItems.Add("MeadTrollPheromones", 1);
            PurpleCape.RequiredUpgradeItems.Add("CelestialFeather", 1);
            PurpleCape.RequiredUpgradeItems.Add("PowderedDragonEgg", 1);
            PurpleCape.CraftAmount = 1;
            PurpleCape.Trade.Price = 0;
            PurpleCape.Trade.Stack = 0;
            PurpleCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            PurpleCape.Trade.Trader = Trader.None;
            #endregion

            #region Blue Cape

            Item BlueCape = new Item("glorioustrinkets", "BlueCape_CT");
            BlueCape.Name.English("Blue Strider");
            BlueCape.Description.English("Winter is coming, stay ready.");
            // Made at the BlackForge from an ash cape, 5 dragon tears and 15 troll hides.
            BlueCape.Crafting.Add(CraftingTable.BlackForge, 1);
            BlueCape.RequiredItems.Add("CapeAsh", 1);
            BlueCape.RequiredItems.Add("DragonTear", 5);
            BlueCape.RequiredItems.Add("TrollHide", 15);
            BlueCape.RequiredUpgradeItems.Add("DragonTear", 1);
            BlueCape.RequiredUpgradeItems.Add("TrollHide", 1);
            BlueCape.CraftAmount = 1;
            BlueCape.Trade.Price = 0;
            BlueCape.Trade.Stack = 0;
            BlueCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            BlueCape.Trade.Trader = Trader.None;
            #endregion

            #region Rainbow Cape

            Item RainbowCape = new Item("glorioustrinkets", "RainbowCape_CT");
            RainbowCape.Name.English("Elementalist Cape");
            RainbowCape.Description.English("Your elemental prowess is showing! Physical... not so much...");
            RainbowCape.Crafting.Add(CraftingTable.Workbench, 1);
            // Four elemental materials at 20 each, 80 items in all, and each one again at 1 per
            // upgrade, the only recipe with four upgrade materials.
            RainbowCape.RequiredItems.Add("SurtlingCore", 20);
            RainbowCape.RequiredItems.Add("Guck", 20);
            RainbowCape.RequiredItems.Add("FreezeGland", 20);
            RainbowCape.RequiredItems.Add("Thunderstone", 20);
            RainbowCape.RequiredUpgradeItems.Add("SurtlingCore", 1);
            RainbowCape.RequiredUpgradeItems.Add("Guck", 1);
            RainbowCape.RequiredUpgradeItems.Add("FreezeGland", 1);
            RainbowCape.RequiredUpgradeItems.Add("Thunderstone", 1);
            RainbowCape.CraftAmount = 1;
            RainbowCape.Trade.Price = 0;
            RainbowCape.Trade.Stack = 0;
            RainbowCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            RainbowCape.Trade.Trader = Trader.None;
            #endregion

            #region Royal Cape

            Item RoyalCape = new Item("glorioustrinkets", "RoyalCape_CT");
            RoyalCape.Name.English("Emperor's Cape");
            RoyalCape.Description.English("A grand cape, regal and effervescent, truly fit for his majesty!");
            RoyalCape.Crafting.Add(CraftingTable.Workbench, 1);
            // Red jute 30 plus three metals at 15 each; upgrades take 2 of each metal, so 6 metal
            // bars per quality level.
            RoyalCape.RequiredItems.Add("JuteRed", 30);
            RoyalCape.RequiredItems.Add("Bronze", 15);
            RoyalCape.RequiredItems.Add("Iron", 15);
            RoyalCape.RequiredItems.Add("Silver", 15);
            RoyalCape.RequiredUpgradeItems.Add("Bronze", 2);
            RoyalCape.RequiredUpgradeItems.Add("Iron", 2);
            RoyalCape.RequiredUpgradeItems.Add("Silver", 2);
            RoyalCape.CraftAmount = 1;
            RoyalCape.Trade.Price = 0;
            RoyalCape.Trade.Stack = 0;
            RoyalCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            RoyalCape.Trade.Trader = Trader.None;
            #endregion

            #region Pumpkin Cape

            Item PumpkinCape = new Item("glorioustrinkets", "PumpkinCape_CT");
            PumpkinCape.Name.English("Hallowvine Cape");
            PumpkinCape.Description.English("You would be really good at hiding in a pumpkin patch...");
            PumpkinCape.Crafting.Add(CraftingTable.Workbench, 1);
            PumpkinCape.RequiredItems.Add("Root", 25);
            PumpkinCape.RequiredItems.Add("TrophyAbomination", 5);
            PumpkinCape.RequiredItems.Add("Guck", 20);
            PumpkinCape.RequiredItems.Add("TrophySurtling", 2);
            // The upgrade asks for surtling cores, which the first craft does not use; the craft
            // takes surtling trophies instead.
            PumpkinCape.RequiredUpgradeItems.Add("SurtlingCore", 1);
            PumpkinCape.RequiredUpgradeItems.Add("Guck", 1);
            PumpkinCape.CraftAmount = 1;
            PumpkinCape.Trade.Price = 0;
            PumpkinCape.Trade.Stack = 0;
            PumpkinCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            PumpkinCape.Trade.Trader = Trader.None;
            #endregion

            #region Evil Cape

            Item EvilCape = new Item("glorioustrinkets", "EvilCape_CT");
            EvilCape.Name.English("Soulburnt Cape");
            EvilCape.Description.English("In exchange for vitality, your stamina is sapped...");
            EvilCape.Crafting.Add(CraftingTable.Workbench, 1);
            // Three materials at 25 each; upgrades take one red jute and one blood bag.
            EvilCape.RequiredItems.Add("Bloodbag", 25);
            EvilCape.RequiredItems.Add("Obsidian", 25);
            EvilCape.RequiredItems.Add("JuteRed", 25);
            EvilCape.RequiredUpgradeItems.Add("JuteRed", 1);
            EvilCape.RequiredUpgradeItems.Add("Bloodbag", 1);
            EvilCape.CraftAmount = 1;
            EvilCape.Trade.Price = 0;
            EvilCape.Trade.Stack = 0;
            EvilCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            EvilCape.Trade.Trader = Trader.None;
            #endregion

            #region Wolp Cape

            Item WolpCape = new Item("glorioustrinkets", "WolpCape_CT");
            WolpCape.Name.English("Wolp Cape");
            WolpCape.Description.English("What am I, am I human? No... I am wolp...");
            // CraftingTable.Disabled instead of a station, unlike the capes above; the recipe
            // amounts are still declared in full.
            WolpCape.Crafting.Add(CraftingTable.Disabled, 1);
            WolpCape.RequiredItems.Add("TrophyWolf", 10);
            WolpCape.RequiredItems.Add("WolfPelt", 100);
            WolpCape.RequiredItems.Add("WolfFang", 25);
            WolpCape.RequiredItems.Add("Wolfmilk_CE", 100);
            WolpCape.RequiredUpgradeItems.Add("WolfFang", 1);
            WolpCape.RequiredUpgradeItems.Add("WolfPelt", 1);
            WolpCape.CraftAmount = 1;
            WolpCape.Trade.Price = 0;
            WolpCape.Trade.Stack = 0;
            WolpCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            WolpCape.Trade.Trader = Trader.None;
            #endregion

            #region Silly Cat Cape

            Item SillyCatCape = new Item("glorioustrinkets", "SillyCatCape_CT");
            SillyCatCape.Name.English("Silly Cat Cape");
            SillyCatCape.Description.English("I feel so god damned silly right meow.");
            // Also registered with CraftingTable.Disabled; its upgrade items are dragon tears and
            // troll hides, none of which appear in its crafting list.
            SillyCatCape.Crafting.Add(CraftingTable.Disabled, 1);
            SillyCatCape.RequiredItems.Add("Fish1", 3);
            SillyCatCape.RequiredItems.Add("TrophyLeech", 5);
            SillyCatCape.RequiredItems.Add("CuredSquirrelHamstring", 25);
            SillyCatCape.RequiredItems.Add("BjornPaw", 10);
            SillyCatCape.RequiredUpgradeItems.Add("DragonTear", 1);
            SillyCatCape.RequiredUpgradeItems.Add("TrollHide", 1);
            SillyCatCape.CraftAmount = 1;
            SillyCatCape.Trade.Price = 0;
            SillyCatCape.Trade.Stack = 0;
            SillyCatCape.Trade.RequiredGlobalKey = "defeated_bonemass";
            SillyCatCape.Trade.Trader = Trader.None;
            #endregion
            #endregion
            
            #region Swords

            #region The Sealed Blade

            // The sheathed swords list only RequiredItems, with no RequiredUpgradeItems, unlike
            // the trinkets and capes above.
            Item UtilityBackSword = new Item("glorioustrinkets", "UtilityBackSword_CT");
            UtilityBackSword.Name.English("Sealed Blade");
            UtilityBackSword.Description.English("The spirit of an ancient swordsman is sealed within...");
            UtilityBackSword.Crafting.Add(CraftingTable.Forge, 1);
            UtilityBackSword.RequiredItems.Add("Silver", 15);
            UtilityBackSword.RequiredItems.Add("TrophySGolem", 1);
            UtilityBackSword.RequiredItems.Add("Chain", 5);
            UtilityBackSword.CraftAmount = 1;
            UtilityBackSword.Trade.Price = 0;
            UtilityBackSword.Trade.Stack = 0;
            UtilityBackSword.Trade.RequiredGlobalKey = "defeated_bonemass";
            UtilityBackSword.Trade.Trader = Trader.None;
            #endregion

            #region Iron Blade

            Item UtilitySideSword = new Item("glorioustrinkets", "UtilitySideSword_CT");
            UtilitySideSword.Name.English("Iron Blade");
            UtilitySideSword.Description.English("A simple sheathed iron blade, an excellent fashion statement.");
            // Forge recipe of iron, bear hide and fine wood at 15, 5 and 15.
            UtilitySideSword.Crafting.Add(CraftingTable.Forge, 1);
            UtilitySideSword.RequiredItems.Add("Iron", 15);
            UtilitySideSword.RequiredItems.Add("BjornHide", 5);
            UtilitySideSword.RequiredItems.Add("FineWood", 15);
            UtilitySideSword.CraftAmount = 1;
            UtilitySideSword.Trade.Price = 0;
            UtilitySideSword.Trade.Stack = 0;
            UtilitySideSword.Trade.RequiredGlobalKey = "defeated_bonemass";
            UtilitySideSword.Trade.Trader = Trader.None;
            #endregion

            #region Emperor's Sheath

            Item UtilityBackJian = new Item("glorioustrinkets", "UtilityBackJian_CT");
            UtilityBackJian.Name.English("Emperor's Sheath");
            UtilityBackJian.Description.English("The sheathed jian of a long dead conquerer.");
            UtilityBackJian.Crafting.Add(CraftingTable.Forge, 1);
            UtilityBackJian.RequiredItems.Add("Iron", 15);
            UtilityBackJian.RequiredItems.Add("JuteRed", 10);
            UtilityBackJian.RequiredItems.Add("RoundLog", 5);
            // The only sword that needs one of the _CE items, 5 of them, alongside iron, red jute
            // and logs.
            UtilityBackJian.RequiredItems.Add("CultistClaw_CE", 5);
            UtilityBackJian.CraftAmount = 1;
            UtilityBackJian.Trade.Price = 0;
            UtilityBackJian.Trade.Stack = 0;
            UtilityBackJian.Trade.RequiredGlobalKey = "defeated_bonemass";
            UtilityBackJian.Trade.Trader = Trader.None;
            #endregion

            #region Thorncrest Sheath

            Item UtilityBackKatana = new Item("glorioustrinkets", "UtilityBackKatana_CT");
            UtilityBackKatana.Name.English("Thorncrest Sheath");
            UtilityBackKatana.Description.English("A cursed frozen sheath, its mere presence makes you uneasy...");
            // Made at the BlackForge, the only sheath not made at the Forge; it needs one blue
            // gemstone.
            UtilityBackKatana.Crafting.Add(CraftingTable.BlackForge, 1);
            UtilityBackKatana.RequiredItems.Add("FlametalNew", 15);
            UtilityBackKatana.RequiredItems.Add("Blackwood", 10);
            UtilityBackKatana.RequiredItems.Add("GemstoneBlue", 1);
            UtilityBackKatana.RequiredItems.Add("DragonTear", 5);
            UtilityBackKatana.CraftAmount = 1;
            UtilityBackKatana.Trade.Price = 0;
            UtilityBackKatana.Trade.Stack = 0;
            UtilityBackKatana.Trade.RequiredGlobalKey = "defeated_bonemass";
            UtilityBackKatana.Trade.Trader = Trader.None;
            #endregion

            #endregion
            
            #region "Tomes & Bracers"
            #region Solaris and Lunaris

            // The tomes and bracers also have no upgrade costs; each recipe has four ingredient
            // lines.
            Item SolarisLunaris = new Item("glorioustrinkets", "UtilitySunMoonBracers_CT");
            SolarisLunaris.Name.English("Solaris and Lunaris");
            SolarisLunaris.Description.English(
                "In one hand you hold the sun, and in the other, the moon.");
            // MageTable recipe; it needs one of each gemstone color plus 10 flametal and 10
            // bronze.
            SolarisLunaris.Crafting.Add(CraftingTable.MageTable, 1);
            SolarisLunaris.RequiredItems.Add("FlametalNew", 10);
            SolarisLunaris.RequiredItems.Add("Bronze", 10);
            SolarisLunaris.RequiredItems.Add("GemstoneBlue", 1);
            SolarisLunaris.RequiredItems.Add("GemstoneRed", 1);
            SolarisLunaris.CraftAmount = 1;
            SolarisLunaris.Trade.Price = 0;
            SolarisLunaris.Trade.Stack = 0;
            SolarisLunaris.Trade.RequiredGlobalKey = "defeated_bonemass";
            SolarisLunaris.Trade.Trader = Trader.None;
            #endregion

            #region Sun Tome

            Item UtilitySunTome = new Item("glorioustrinkets", "UtilitySunTome_CT");
            UtilitySunTome.Name.English("Tome of the Boundless Stars");
            UtilitySunTome.Description.English(
                "From beyond the stars, a deep and ancient magic dwells within this tome, unreadable to you...");
            UtilitySunTome.Crafting.Add(CraftingTable.ArtisanTable, 1);
            // Each of the four tomes starts with 10 PageArcaneDO; the other three ingredients set
            // them apart.
            UtilitySunTome.RequiredItems.Add("PageArcaneDO", 10);
            UtilitySunTome.RequiredItems.Add("Wisp", 5);
            UtilitySunTome.RequiredItems.Add("Thunderstone", 10);
            UtilitySunTome.RequiredItems.Add("Ruby", 10);
            UtilitySunTome.CraftAmount = 1;
            UtilitySunTome.Trade.Price = 0;
            UtilitySunTome.Trade.Stack = 0;
            UtilitySunTome.Trade.RequiredGlobalKey = "defeated_bonemass";
            UtilitySunTome.Trade.Trader = Trader.None;

            #endregion
            #region Holy Tome

            Item HolyTome = new Item("glorioustrinkets", "UtilityHolyTome_CT");
            HolyTome.Name.English("Heavenly Spear Techniques");
            HolyTome.Description.English(
                "A tome beholding knowledge of the light, and how to vanquish evil.");
            // ArtisanTable, like the star tome; the wraith trophy is needed only once.
            HolyTome.Crafting.Add(CraftingTable.ArtisanTable, 1);
            HolyTome.RequiredItems.Add("PageArcaneDO", 10);
            HolyTome.RequiredItems.Add("Dandelion", 30);
            HolyTome.RequiredItems.Add("Ectoplasm", 10);
            HolyTome.RequiredItems.Add("TrophyWraith", 1);
            HolyTome.CraftAmount = 1;
            HolyTome.Trade.Price = 0;
            HolyTome.Trade.Stack = 0;
            HolyTome.Trade.RequiredGlobalKey = "defeated_bonemass";
            HolyTome.Trade.Trader = Trader.None;

            #endregion
            #region Soul Tome

            Item SoulstealerSecrets = new Item("glorioustrinkets", "UtilitySoulTome_CT");
            SoulstealerSecrets.Name.English("Soulstealer's Secrets");
            SoulstealerSecrets.Description.English(
                "A comprehensive text composed of ancient secrets and magic spells that decay the soul...");
            // MageTable recipe; besides the pages it takes 5 Yagluth drops, 20 scale hides and 5
            // of the _CE bones.
            SoulstealerSecrets.Crafting.Add(CraftingTable.MageTable, 1);
            SoulstealerSecrets.RequiredItems.Add("PageArcaneDO", 10);
            SoulstealerSecrets.RequiredItems.Add("YagluthDrop", 5);
            SoulstealerSecrets.RequiredItems.Add("ScaleHide", 20);
            SoulstealerSecrets.RequiredItems.Add("GhostBones_CE", 5);
            SoulstealerSecrets.CraftAmount = 1;
            SoulstealerSecrets.Trade.Price = 0;
            SoulstealerSecrets.Trade.Stack = 0;
            SoulstealerSecrets.Trade.RequiredGlobalKey = "defeated_bonemass";
            SoulstealerSecrets.Trade.Trader = Trader.None;

            #endregion

            #region Slayer Tome

            Item BladeEnchants = new Item("glorioustrinkets", "UtilitySlayerTome_CT");
            BladeEnchants.Name.English("Teachings of the Slayer");
            BladeEnchants.Description.English(
                "Countless swordsmanship techniques hidden within, few will ever master...");
            // BlackForge recipe; besides the pages it takes 15 each of bronze, iron and silver.
            BladeEnchants.Crafting.Add(CraftingTable.BlackForge, 1);
            BladeEnchants.RequiredItems.Add("PageArcaneDO", 10);
            BladeEnchants.RequiredItems.Add("Bronze", 15);
            BladeEnchants.RequiredItems.Add("Iron", 15);
            BladeEnchants.RequiredItems.Add("Silver", 15);
            BladeEnchants.CraftAmount = 1;
            BladeEnchants.Trade.Price = 0;
            BladeEnchants.Trade.Stack = 0;
            BladeEnchants.Trade.RequiredGlobalKey = "defeated_bonemass";
            BladeEnchants.Trade.Trader = Trader.None;

            #endregion
            #endregion

            // Sound effect prefabs from the same bundle that are not items, so they are registered
            // on their own through PrefabManager.
            PrefabManager.RegisterPrefab("glorioustrinkets", "sfx_BluntRip");
            PrefabManager.RegisterPrefab("glorioustrinkets", "sfx_mrow");
            PrefabManager.RegisterPrefab("glorioustrinkets", "sfx_wolphowl");
            PrefabManager.RegisterPrefab("glorioustrinkets", "sfx_PumpkinJingle");

            // Patching comes after every item and prefab has been declared, and the watcher starts
            // last, so a config reload cannot fire before setup is finished.
            Assembly assembly = Assembly.GetExecutingAssembly();
            // Applies every Harmony patch class found in this assembly using the GUID-keyed
            // Harmony instance.
            _harmony.PatchAll(assembly);
            // Starts watching the config file for edits made while the game runs.
            SetupWatcher();
        }

        // ReSharper disable once UnusedMember.Local
        private void OnDestroy()
        {
            // Writes current config values back to the file when the plugin object is destroyed.
            Config.Save();
        }
        
        /// <summary>
        /// Watches only files named like the config file under the BepInEx config folder, and sends
        /// change, create and rename events to ReadConfigValues.
        /// </summary>
        private void SetupWatcher()
        {
            FileSystemWatcher watcher = new FileSystemWatcher(Paths.ConfigPath, ConfigFileName);
            watcher.Changed += ReadConfigValues;
            watcher.Created += ReadConfigValues;
            watcher.Renamed += ReadConfigValues;
            // Subfolders of the config folder are watched as well, so a file with the same name in
            // a subfolder also triggers a reload.
            watcher.IncludeSubdirectories = true;
            // BepInEx's synchronizing object runs the watcher callbacks on its main thread instead
            // of a thread-pool thread, so Config.Reload does not run alongside game code.
            watcher.SynchronizingObject = ThreadingHelper.SynchronizingObject;
            // Events start only after the handlers and synchronizing object are set.
            watcher.EnableRaisingEvents = true;
            _watcher = watcher;
        }

        /// <summary>
        /// Called for change, create and rename events. It reloads the whole BepInEx config from
        /// disk; on any exception it logs two errors instead of throwing, so a bad edit leaves the
        /// running values as they were.
        /// </summary>
        private void ReadConfigValues(object sender, FileSystemEventArgs e)
        {
            // A rename or delete can leave no file at the expected path; in that case nothing is
            // reloaded.
            if (!File.Exists(ConfigFileFullPath)) return;
            try
            {
                // Logged at debug level, so it only shows when debug logging is enabled.
                GloriousTrinketsLogger.LogDebug("ReadConfigValues called");
                // Reload rereads every bound entry, including the locking entry; any exception is
                // caught below.
                Config.Reload();
            }
            catch
            {
                // Both messages name the config file so the user knows which file to fix.
                GloriousTrinketsLogger.LogError(
                    $"There was an issue loading your {ConfigFileName}");
                GloriousTrinketsLogger.LogError(
                    "Please check your config entries for spelling and format!");
            }
        }


        #region ConfigOptions

        /// <summary>
        /// Binds one entry and registers it with ServerSync. The description gains a suffix showing
        /// whether it is synced, for example "If on, ..." becomes "If on, ... [Synced with
        /// Server]"; with synchronizedSetting false it gets " [Not Synced with Server]". Acceptable
        /// values and tags are carried over unchanged.
        /// </summary>
        private ConfigEntry<T> config<T>(string group, string name, T value, ConfigDescription description,
            bool synchronizedSetting = true)
        {
            ConfigDescription extendedDescription =
                new(
                    description.Description +
                    (synchronizedSetting ? " [Synced with Server]" : " [Not Synced with Server]"),
                    description.AcceptableValues, description.Tags);
            // Bind returns the existing entry if group and name already exist in the file, so the
            // default value only applies when the key is new.
            ConfigEntry<T> configEntry = Config.Bind(group, name, value, extendedDescription);

            // Every entry made here goes to ConfigSync; SynchronizedConfig then decides whether
            // the server value overrides the local one.
            SyncedConfigEntry<T> syncedConfigEntry = ConfigSync.AddConfigEntry(configEntry);
            syncedConfigEntry.SynchronizedConfig = synchronizedSetting;

            // Callers get the plain BepInEx entry; the synced wrapper stays with ConfigSync.
            return configEntry;
        }

        /// <summary>
        /// String overload: wraps the text in a ConfigDescription with no value limits and no tags,
        /// then uses the overload above.
        /// </summary>
        private ConfigEntry<T> config<T>(string group, string name, T value, string description,
            bool synchronizedSetting = true) =>
            config(group, name, value, new ConfigDescription(description), synchronizedSetting);

        /// <summary>
        /// Describes how a configuration manager displays an entry; every field is nullable so an
        /// unset field keeps the manager's default.
        /// </summary>
        private class ConfigurationManagerAttributes
        {
            /// <summary>
            /// Fields are found by name through reflection rather than referenced in code, which is
            /// why they carry UsedImplicitly.
            /// </summary>
            [UsedImplicitly] public int? Order;
            [UsedImplicitly] public bool? Browsable;
            [UsedImplicitly] public string? Category;
            /// <summary>
            /// A custom drawer, when set, replaces the manager's default editor for the entry.
            /// </summary>
            [UsedImplicitly] public Action<ConfigEntryBase>? CustomDrawer;
        }

        #endregion
    }
}
