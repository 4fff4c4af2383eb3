/*
 * Adds one craftable item through Jotunn when the plugin starts. Awake loads an asset bundle
 * embedded in this assembly, then builds the item from the prefab named PluginName. The item step
 * reads the ironfang field, so it must run after loading.
 */
using BepInEx;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using System.Reflection;
using UnityEngine;

namespace SyvaRex
{
    [BepInPlugin("modauthor.Ironfangaxe", "Ironfang", "0.0.1")]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]
    internal partial class Ironfangaxe : BaseUnityPlugin


    {
        private const string PluginName = "Ironfang";
        private AssetBundle ironfang;
        private void Awake()
        {
           LoadAssets();
            Ironfang();


        }
        private void LoadAssets()
        {
            ironfang = AssetUtils.LoadAssetBundleFromResources("ironfang", Assembly.GetExecutingAssembly());
            
        }
        private void Ironfang() 
        {

            // The bundle must hold a GameObject whose name matches PluginName exactly.
            GameObject ironfangPrefab = ironfang.LoadAsset<GameObject>(PluginName);
            // The base recipe is 15 BlackMetal and 5 WolfFang at the workbench, and AmountPerLevel
            // sets the cost of each upgrade level.
            CustomItem ironfangItem = new(ironfangPrefab, false, new ItemConfig
            {
                Name = PluginName,
                Amount = 1,
                CraftingStation = "piece_workbench",
                Requirements = new[]
                {
                    new RequirementConfig { Item = "BlackMetal", Amount = 15, AmountPerLevel = 10 },
                    new RequirementConfig { Item = "WolfFang", Amount = 5, AmountPerLevel = 10 },
                    
                }
            });
            ItemManager.Instance.AddItem(ironfangItem);
        }
    }
}
