/*
 * Drives the inventory through a whole session: loot dropped at scene start, opening the bag,
 * switching menus, dragging cards between zones, crafting, quitting with a save, and reloading the
 * saved progress. GameManager.me holds the shared lists and money that the bag reads and writes.
 * The tests step the engine so that scene-start and end-of-frame work runs before their asserts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class InventoryTests : SceneTest
{
	/// <summary>
	/// xUnit builds a new test-class instance for each test, so each test gets its own bag from
	/// Scenes.Inventory.
	/// </summary>
	readonly invo bag;

	public InventoryTests()
	{
		bag = Scenes.Inventory();
	}

	static int[] Items(Component zone)
	{
		return zone.GetComponentsInChildren<Item>().Select(i => i.iam).ToArray();
	}

	/// <summary>
	/// Replaces the bag contents before TryOpen, so the cards shown are exactly these items.
	/// </summary>
	void Open(params int[] items)
	{
		GameManager.me.item_bag = items.ToList();
		bag.TryOpen();
	}

	[Fact]
	public void SceneStartDropsThreeLootItemsWithPopups()
	{
		// The first step runs scene start: it logs an ad load, adds three items in 0..9 and shows
		// three image-only popups. The panel is still shown at 1.3 s and hidden and emptied by 1.5
		// s, while the bag keeps its three items.
		Assert.Contains("LoadInterstitialAd", Log(() => Engine.Step(0.1f)));
		Assert.Equal(3, GameManager.me.item_bag.Count);
		Assert.All(GameManager.me.item_bag, i => Assert.InRange(i, 0, 9));
		Assert.True(bag.Panel_loot.activeSelf);
		Assert.Equal(3, bag.Panel_loot.GetComponentsInChildren<Item>().Count(i => i.only_img));
		Scenes.Run(1.3f);
		Assert.True(bag.Panel_loot.activeSelf);
		Scenes.Run(0.2f);
		Assert.False(bag.Panel_loot.activeSelf);
		Assert.Equal(0, bag.Panel_loot.transform.childCount);
		Assert.Equal(3, GameManager.me.item_bag.Count);
	}

	[Fact]
	public void FullBagGetsNoLootAndDropsAreClampedToTheLastPrefab()
	{
		// A bag of 100 items counts as full, so no loot is added. With ilvl 50 a single drop is
		// expected to be item 11, the value the test name calls the last prefab.
		GameManager.me.item_bag = Enumerable.Repeat(1, 100).ToList();
		Assert.Contains("invotory is full", Log(() => Engine.Step(0.1f)));
		Assert.Equal(100, GameManager.me.item_bag.Count);
		GameManager.me.item_bag.Clear();
		GameManager.me.ilvl = 50;
		bag.drop_loot();
		Assert.Equal(new[] { 11 }, GameManager.me.item_bag);
	}

	[Fact]
	public void OpeningTheBagMakesACardPerItem()
	{
		// Card names are the item number followed by a gem name, and the shop is filled with four
		// items, each a valid index into bag.all.
		GameManager.me.item_stuff = new List<int> { 1 };
		bag.ilvl = 5;
		Open(2, 6, 6);
		Assert.Equal(invo.imake.stuff, bag.make);
		Assert.True(bag.mstuff.activeSelf && bag.pstuff.activeSelf && bag.pcraft.activeSelf && bag.pshop.activeSelf);
		Assert.Equal(new[] { 2, 6, 6 }, Items(bag.zone_hand));
		Assert.Equal(new[] { "2Iron", "6Ruby", "6Ruby" }, bag.zone_hand.GetComponentsInChildren<Item>().Select(i => i.name));
		Assert.Equal(new[] { 1 }, Items(bag.zone_stuff));
		Assert.Equal(4, Items(bag.pshop.transform).Length);
		Assert.All(Items(bag.pshop.transform), i => Assert.InRange(i, 0, bag.all.Count - 1));
	}

	[Fact]
	public void MenuButtonsShowOneMenuAndSetTheMode()
	{
		bag.Open_craft();
		Assert.Equal(invo.imake.craft, bag.make);
		Assert.True(bag.son_change_menu.isPlaying);
		bag.Open_shop();
		Assert.Equal(invo.imake.shop, bag.make);
		Assert.True(bag.mshop.activeSelf);
		Assert.False(bag.mcraft.activeSelf);
		bag.Open_stuff();
		Assert.Equal(new[] { true, false, false, false }, bag.menu.Select(m => m.activeSelf));
		bag.Info("Hello");
		Assert.True(bag.minfo.activeSelf);
		Assert.Equal("Hello", bag.txt_info.text);
		bag.Close_Bag();
		Assert.False(bag.gameObject.activeSelf);
	}

	[Fact]
	public void DraggedCardFollowsThePointerAndMovesToTheZone()
	{
		Open(3);
		Item card = bag.zone_hand.GetComponentInChildren<Item>();
		// The card moves to the pointer position, and the Vector2 position becomes a Vector3 with
		// z 0.
		card.OnDrag(new UnityEngine.EventSystems.PointerEventData { position = new Vector2(40, 60) });
		Assert.Equal(new Vector3(40, 60, 0), card.transform.position);
		Scenes.Drag(card, bag.zone_stuff);
		Assert.Equal(bag.zone_stuff.transform, card.transform.parent);
		Assert.True(bag.son_drop.isPlaying);
		Engine.Step(0.1f);
		Item popup = bag.Panel_loot.GetComponentInChildren<Item>();
		bag.zone_hand.transform.position = new Vector3(100, 0, 0);
		// A loot popup cannot be dropped into the hand: it stays under Panel_loot and is put back
		// at the bag's position.
		Scenes.Drag(popup, bag.zone_hand);
		Assert.Equal(bag.Panel_loot.transform, popup.transform.parent);
		Assert.Equal(bag.transform.position, popup.transform.position);
	}

	[Fact]
	public void CraftingTwoAndSixGivesSevenAndTakingItConsumesBoth()
	{
		// Items 2 and 6 in the two craft slots are expected to give 7, named Sapphire. Moving the
		// result into the hand and stepping empties both slots and leaves the hand as 1 then 7.
		Open(2, 6, 1);
		bag.Open_craft();
		Item[] hand = bag.zone_hand.GetComponentsInChildren<Item>();
		Scenes.Drag(hand[0], bag.craft2);
		Scenes.Drag(hand[1], bag.craft3);
		Item result = bag.result.GetComponentInChildren<Item>();
		Assert.Equal(7, result.iam);
		Assert.True(result.result_craft);
		Assert.Equal("Craft Sapphire", bag.txt_info.text);
		Assert.True(bag.son_craft.isPlaying);
		Scenes.Drag(result, bag.zone_hand);
		Engine.Step(0.1f);
		Assert.Empty(Items(bag.craft2).Concat(Items(bag.craft3)));
		Assert.Equal(new[] { 1, 7 }, Items(bag.zone_hand));
		Assert.False(result.result_craft);
		Assert.Null(bag.crafted);
	}

	[Fact]
	public void CraftNeedsBothSlotsInCraftModeAndIsRedoneOnEachChange()
	{
		// Filling the slots outside craft mode makes no result. In craft mode, emptying a slot
		// clears the result, and refilling both slots (craft2 now holding item 1) rebuilds it as
		// 7.
		Open(2, 6, 1);
		Item[] hand = bag.zone_hand.GetComponentsInChildren<Item>();
		Scenes.Drag(hand[0], bag.craft2);
		Scenes.Drag(hand[1], bag.craft3);
		Assert.Empty(Items(bag.result));
		bag.Open_craft();
		Scenes.Drag(hand[1], bag.zone_hand);
		Assert.Empty(Items(bag.result));
		Scenes.Drag(hand[1], bag.craft3);
		Engine.Step(0.1f);
		Scenes.Drag(hand[2], bag.craft2);
		Engine.Step(0.1f);
		Assert.Equal(new[] { 7 }, Items(bag.result));
	}

	[Fact]
	public void QuittingRebuildsTheBagFromTheZonesAndSaves()
	{
		// The first step drops three loot items, which the first Quit saves. After the drags, the
		// hand holds 4, stuff holds 1 and the craft slots hold 2 and 3. Quitting rebuilds the bag
		// as hand then craft slots, [4, 2, 3], saves it, destroys the cards, closes the panels and
		// asks for the Menu level.
		Engine.Step(0.1f);
		Application.Quit();
		Assert.Equal(3, PlayerPrefs.GetString("item_bag").Split(',').Length);
		bag.money = 30;
		bag.atk = 4;
		Open(1, 2, 3, 4);
		Item[] hand = bag.zone_hand.GetComponentsInChildren<Item>();
		Scenes.Drag(hand[0], bag.zone_stuff);
		Scenes.Drag(hand[1], bag.craft2);
		Scenes.Drag(hand[2], bag.craft3);
		Assert.Contains("ShowInterstitialAd", Log(Application.Quit));
		Engine.Step(0.1f);
		Assert.Equal(new[] { 4, 2, 3 }, GameManager.me.item_bag);
		Assert.Equal(new[] { 1 }, GameManager.me.item_stuff);
		Assert.Equal(30, GameManager.me.money);
		Assert.Equal("4,2,3", PlayerPrefs.GetString("item_bag"));
		Assert.Equal(4, PlayerPrefs.GetInt("atk"));
		Assert.All(hand, card => Assert.True(card == null));
		Assert.False(bag.pcraft.activeSelf || bag.mstuff.activeSelf);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MoneyIsShownEachFrame()
	{
		bag.money = 42;
		Engine.Step(0.1f);
		Assert.Equal("42", bag.txt_money.text);
	}

	[Fact]
	public void SavedProgressComesBackInTheNextScene()
	{
		// Values saved here are expected back in a GameManager created after Engine.Reset; the
		// saved data lives in PlayerPrefs' static dictionary.
		GameManager.me.item_bag = new List<int> { 5, 9 };
		GameManager.me.item_stuff = new List<int> { 2 };
		GameManager.me.money = 12;
		GameManager.me.def = 3;
		GameManager.me.saveProgress();
		Engine.Reset();
		GameManager next = Scenes.Make<GameManager>("GameManager");
		Assert.Equal(new[] { 5, 9 }, next.item_bag);
		Assert.Equal(new[] { 2 }, next.item_stuff);
		Assert.Equal(12, next.money);
		Assert.Equal(3, next.def);
	}
}
