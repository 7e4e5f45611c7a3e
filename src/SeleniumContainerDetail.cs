/*
 * Replaces the hover text of in-game containers so that it shows how many slots are used and the
 * total number of items. Awake applies every Harmony patch in this assembly, which installs the
 * prefix in Patches. The prefix reads the container's private fields and builds the text itself.
 * It returns false, so the game's own hover-text method never runs.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.Logging;
using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;

namespace SeleniumContainerDetail
{
    // BepInExのプラグインとしてコンテナ詳細表示機能を実装
    [BepInPlugin(PluginInfo.Guid + "-" + PluginInfo.Name, PluginInfo.Guid, PluginInfo.Version)]
    public class SeleniumPlugin : BaseUnityPlugin
    {
        public static class Settings
        {
            public static void BindConfig(ConfigFile configFile)
            {
            }
        }

        // ロガーの静的プロパティ
        public static ManualLogSource Log { get; private set; }

        // プラグイン初期化時の処理
        private void Awake()
        {
            Settings.BindConfig(Config);
            Harmony harmony = new Harmony("SeleniumContainerDetail");
            // PatchAll scans this assembly for [HarmonyPatch] classes, which is how
            // Container_GetHoverText gets attached.
            harmony.PatchAll();
            Log = Logger;
        }
    }

    [HarmonyPatch]
    public static class Patches
    {
        // m_inventoryフィールドを参照するための変数
        private static AccessTools.FieldRef<Inventory, List<ItemDrop.ItemData>> m_inventory = AccessTools.FieldRefAccess<Inventory, List<ItemDrop.ItemData>>("m_inventory");

        /// <summary>
        /// Harmony fills the triple-underscore parameters from the Container's private fields of
        /// the same names. Assigning __result sets the method's return value.
        /// </summary>
        [HarmonyPatch(typeof(Container), "GetHoverText")]
        [HarmonyPrefix]
        public static bool Container_GetHoverText(Container __instance, bool ___m_checkGuardStone, string ___m_name, Inventory ___m_inventory, ref string __result)
        {
            // ガードストーン判定（アクセスが許可されているか確認）
            if (___m_checkGuardStone && !PrivateArea.CheckAccess(__instance.transform.position, 0f, false))
            {
                // アクセス権が無い場合はコンテナ名 + 「no access」メッセージを表示
                __result = Localization.instance.Localize(___m_name + "\n$piece_noaccess");
                // Returning false skips the original method, so __result becomes the displayed
                // text.
                return false;
            }
            // アイテムの総数を計算して表示を構築
            int totalStack = 0;
            foreach (ItemDrop.ItemData item in m_inventory(___m_inventory))
            {
                // For example, stacks of 20 and 5 give totalStack 25. With two items, the text
                // reads "Name Slot:2(25)".
                totalStack += item.m_stack;
            }
            string text;
            if (___m_inventory.NrOfItems() != 0)
            {
                // アイテムがある場合は「名前 Slot:NrOfItems(総数)」で表示
                text = ___m_name + " Slot:" + ___m_inventory.NrOfItems() + "(" + totalStack + ")";
            }
            else
            {
                // 空の場合は「名前 (empty)」で表示
                text = ___m_name + " ( $piece_container_empty )";
            }
            // 使用キーの案内を追加
            text += "\n[<color=yellow><b>$KEY_Use</b></color>] $piece_container_open";
            // Localize turns the $ tokens into localized text.
            __result = Localization.instance.Localize(text);
            return false;
        }
    }

    // プラグイン情報を定数として定義
    public static class PluginInfo
    {
        /// <summary>
        /// The plugin attribute joins Guid and Name with a hyphen to form the plugin ID, and uses
        /// Guid as the display name.
        /// </summary>
        public const string Name = "VelriVik";
        public const string Guid = "SeleniumContainerDetail";
        public const string Version = "1.0.0";
    }
}
