// Stand-in for the game with BepInEx, Jotunn and Unity: only what the plug-in calls. Like the game, it wakes
// each BepInPlugin class of the assembly; its attributes keep no arguments.
#pragma warning disable CS9113
using BepInEx;
using Jotunn.Configs;
using Jotunn.Entities;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Each plug-in's non-public Awake runs on a fresh instance; the types below keep only asset names
// and print each item that reaches AddItem.
foreach (var type in Assembly.GetExecutingAssembly().GetTypes().Where(t => t.IsDefined(typeof(BepInPlugin))))
    type.GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Activator.CreateInstance(type), null);

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute;
    public class BepInDependency(string guid) : Attribute;
    public class BaseUnityPlugin;
}

namespace UnityEngine
{
    public class GameObject { public string name; }
    public class AssetBundle(string[] names)
    {
        public T LoadAsset<T>(string name) where T : GameObject, new() => names.Contains(name) ? new T { name = name } : null;
    }
}

namespace Jotunn
{
    public class Main { public const string ModGuid = "Jotunn"; }
}

namespace Jotunn.Utils
{
    public enum CompatibilityLevel { EveryoneMustHaveMod }
    public enum VersionStrictness { Minor }
    public class NetworkCompatibility(CompatibilityLevel level, VersionStrictness strictness) : Attribute;
    public static class AssetUtils
    {
        /// <summary>
        /// Splits the resource text into asset names, unlike Jotunn, which loads the resource as a
        /// Unity asset bundle.
        /// </summary>
        public static AssetBundle LoadAssetBundleFromResources(string name, Assembly assembly) =>
            new(new StreamReader(assembly.GetManifestResourceStream(name)).ReadToEnd().Split());
    }
}

namespace Jotunn.Configs
{
    public class ItemConfig { public string Name, CraftingStation; public int Amount; public RequirementConfig[] Requirements; }
    public class RequirementConfig { public string Item; public int Amount, AmountPerLevel; }
}

namespace Jotunn.Entities
{
    public class CustomItem(GameObject prefab, bool fixReference, ItemConfig config)
    {
        public override string ToString() => $"{config.CraftingStation}: {config.Amount} {prefab.name} for " +
            string.Join(", ", config.Requirements.Select(r => $"{r.Amount} {r.Item} (+{r.AmountPerLevel} a level)"));
    }
}

namespace Jotunn.Managers
{
    public class ItemManager
    {
        public static readonly ItemManager Instance = new();
        public void AddItem(CustomItem item) => Console.WriteLine($"Added item {item}");
    }
}
