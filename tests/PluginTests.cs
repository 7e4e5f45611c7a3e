/*
 * Exercises the plugin's Harmony patch of Container.GetHoverText: a static constructor wakes the
 * plugin once, Chest builds a container from stack sizes, and each test compares the returned
 * hover text. The ward test changes PrivateArea's static access flag, which every test shares.
 */
using System.Reflection;
using HarmonyLib;
using SeleniumContainerDetail;
using Xunit;

public class PluginTests
{
    const string UseLine = "\n[<color=yellow><b>$KEY_Use</b></color>] $piece_container_open";

    // Wake the plugin once, as Unity calls Awake.
    static PluginTests()
    {
        // Awake is non-public, so it is found by reflection and invoked on a fresh instance.
        typeof(SeleniumPlugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new SeleniumPlugin(), null);
    }

    static Container Chest(params int[] stacks)
    {
        Container chest = new Container();
        foreach (int stack in stacks)
        {
            chest.m_inventory.m_inventory.Add(new ItemDrop.ItemData { m_stack = stack });
        }
        return chest;
    }

    [Fact]
    public void AwakePatchesTheGameAndKeepsTheLogger()
    {
        Assert.NotNull(SeleniumPlugin.Log);
        Assert.Contains("SeleniumContainerDetail", Harmony.GetPatchInfo(AccessTools.Method(typeof(Container), "GetHoverText")).Owners);
    }

    [Fact]
    public void HoverTextCountsSlotsAndStacksOrSaysEmpty()
    {
        // Three stacks give three slots and a total of 5 + 20 + 2 = 27.
        Assert.Equal("Chest Slot:3(27)" + UseLine, Chest(5, 20, 2).GetHoverText());
        Assert.Equal("Chest ( $piece_container_empty )" + UseLine, Chest().GetHoverText());
    }

    [Fact]
    public void WardRefusesOnlyWhenTheChestChecksIt()
    {
        PrivateArea.s_accessAllowed = false;
        Container chest = Chest(5);
        Assert.Equal("Chest Slot:1(5)" + UseLine, chest.GetHoverText());
        chest.m_checkGuardStone = true;
        Assert.Equal("Chest\n$piece_noaccess", chest.GetHoverText());
        // Restores the shared static flag so later tests see wards allowing access.
        PrivateArea.s_accessAllowed = true;
    }
}
