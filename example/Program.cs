// Does the host's part: BepInEx creates the plugin, Unity wakes it, the game asks a chest for its hover text.
using System;
using System.Reflection;
using SeleniumContainerDetail;

// Awake is non-public, so reflection calls it the way Unity would, before any hover text is asked.
typeof(SeleniumPlugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new SeleniumPlugin(), null);

Container chest = new Container();
foreach (string stack in args)
{
    chest.m_inventory.m_inventory.Add(new ItemDrop.ItemData { m_stack = int.Parse(stack) });
}
Console.WriteLine(chest.GetHoverText());

chest.m_checkGuardStone = true;
PrivateArea.s_accessAllowed = false;
Console.WriteLine(chest.GetHoverText());
