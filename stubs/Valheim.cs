// Stand-in for Valheim's own classes that the plugin reads and patches: only the members it uses.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Container : MonoBehaviour
{
    public string m_name = "Chest";
    public bool m_checkGuardStone;
    public Inventory m_inventory = new();

    // The plugin's Harmony prefix replaces this; not inlined, so callers reach the patch.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public string GetHoverText() => m_name;
}

public class Inventory
{
    public List<ItemDrop.ItemData> m_inventory = new();

    public int NrOfItems() => m_inventory.Count;
}

public class ItemDrop
{
    public class ItemData
    {
        public int m_stack;
    }
}

// The game's wards: whether the player may open what stands behind one is set here by the caller.
public class PrivateArea
{
    public static bool s_accessAllowed = true;

    /// <summary>
    /// Point, radius and flash are ignored here, unlike the game's own check.
    /// </summary>
    public static bool CheckAccess(Vector3 point, float radius, bool flash) => s_accessAllowed;
}

// The game's translations are not rebuilt: the text comes back as it is.
public class Localization
{
    public static Localization instance { get; } = new();

    public string Localize(string text) => text;
}
