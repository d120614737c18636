/*
 * Drives five scenarios one after another by hand. Each scenario starts with Engine.Reset, builds
 * its objects through Scenes, and moves time forward with Engine.Step or Scenes.Run. It also
 * delivers the drags, trigger messages and animator state calls itself, then prints what came of
 * them through Say. Fields are wired before the first Step, because that is the frame in which
 * pending Starts run. Reset leaves PlayerPrefs and static singletons in place, and the second
 * Inventory scene reads that saved state back.
 */
using System;
using System.IO;
using System.Linq;
using Lexic;
using Plush;
using UnityEngine;

/// <summary>
/// Plays the engine's part for every script on the stand-in: builds each scene, runs frames,
/// delivers the player's clicks and drags, physics and animator events, and prints what the
/// scripts made of them. Lines from the example start with "==", the rest is the scripts' own log.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Inventory();
		BossFight();
		Vehicles();
		Fight();
		DecorAndLibraries();
	}

	static void Say(string line)
	{
		Console.WriteLine("== " + line);
	}

	/// <summary>
	/// Lists the names of every Item found under the zone as "[a, b]". An empty zone gives "[]".
	/// </summary>
	static string Cards(Component zone)
	{
		return "[" + string.Join(", ", zone.GetComponentsInChildren<Item>().Select(i => i.name)) + "]";
	}

	static void Inventory()
	{
		Engine.Reset();
		invo bag = Scenes.Inventory();
		bag.money = 250;
		// This first frame runs the bag's pending Start, so the money set above is already in
		// place when it does.
		Engine.Step(0.1f);
		Say("loot: bag " + string.Join(",", GameManager.me.item_bag) + ", loot popups shown " + bag.Panel_loot.transform.childCount);
		// Round(1.9 / 0.1) gives 19 frames. Added to the frame already stepped, that brings the
		// clock to 2.0 s, which the log reports as "after 2 s".
		Scenes.Run(1.9f);
		Say("loot after 2 s: panel shown " + bag.Panel_loot.activeSelf + ", popups " + bag.Panel_loot.transform.childCount);
		Say("money shown: " + bag.txt_money.text);
		bag.TryOpen();
		Say("bag open: hand " + Cards(bag.zone_hand) + ", equipment " + Cards(bag.zone_stuff) + ", shop " + Cards(bag.pshop.transform));
		bag.Open_craft();
		Say("craft menu: mode " + bag.make + ", craft menu shown " + bag.mcraft.activeSelf + ", stuff menu shown " + bag.mstuff.activeSelf);
		// The hand is read once into an array, so hand[0] and hand[1] still name the same two
		// cards after Drag reparents them. The hand needs at least two cards, or indexing throws.
		Item[] hand = bag.zone_hand.GetComponentsInChildren<Item>();
		Scenes.Drag(hand[0], bag.craft2);
		Scenes.Drag(hand[1], bag.craft3);
		Say("cards dropped: " + hand[0].name + " and " + hand[1].name + " into the craft slots: result " + Cards(bag.result) + ", info '" + bag.txt_info.text + "'");
		// The result card still has result_craft set and the hand zone does not. DropZone.OnDrop
		// therefore calls craft_finish instead of global_change.
		Scenes.Drag(bag.result.GetComponentsInChildren<Item>()[0], bag.zone_hand);
		// Pending Destroys only happen at the end of a Step. Without this frame the craft slots
		// would still list the spent ingredients.
		Engine.Step(0.1f);
		Say("result taken to the hand: hand " + Cards(bag.zone_hand) + ", craft slots " + Cards(bag.craft2) + " " + Cards(bag.craft3));
		bag.Info("See you soon");
		Say("info shown " + bag.minfo.activeSelf + ": '" + bag.txt_info.text + "'");
		// The cards are collected before quitting so they can be counted afterwards: a destroyed
		// Unity object compares equal to null.
		Item[] cards = bag.GetComponentsInChildren<Item>();
		Application.Quit();
		Engine.Step(0.1f);
		Say("quit: bag " + string.Join(",", GameManager.me.item_bag) + ", cards destroyed " + cards.Count(c => c == null) + " of " + cards.Length + ", level asked " + Application.loadedLevelName);
		// Reset clears objects, timers and the clock but not PlayerPrefs. The new GameManager's
		// Awake therefore loads whatever was saved before.
		Engine.Reset();
		invo next = Scenes.Inventory();
		next.TryOpen();
		Say("next scene: bag " + string.Join(",", GameManager.me.item_bag) + ", money " + GameManager.me.money + ", hand " + Cards(next.zone_hand));
	}

	static void BossFight()
	{
		Engine.Reset();
		Boss boss = Scenes.BossLevel();
		// Three frames: the first runs the Starts, and the later ones let WorldPositionUI.Update
		// move the label to the boss's position plus its offset.
		Scenes.Run(0.3f);
		WorldPositionUI label = boss.myui.GetComponent<WorldPositionUI>();
		Say("boss label: atk " + label.txt_star.text + ", life " + label.txt_life.text + ", def " + label.txt_def.text
			+ ", at " + label.transform.position + " (boss at " + boss.transform.position + "), scale " + label.transform.localScale);
		boss.dead();
		// Ten frames cover the one-second WaitForSeconds in evo.create_coffre before the chest is
		// instantiated.
		Scenes.Run(1f);
		// The coffre prefab sits under the inactive prefab holder, so the active collider found
		// here is the placed chest.
		Collider chest = UnityEngine.Object.FindObjectOfType<Collider>();
		Say("boss dead: level " + evo.me.Global_lvl + ", boss gone " + (boss == null) + ", label gone " + (label == null) + ", " + chest.name + " at " + chest.transform.position);
	}

	static void Vehicles()
	{
		Engine.Reset();
		easy level = Scenes.VehicleLevel();
		GameObject spawner = Scenes.Make("spawner", null, typeof(instance_Random));
		spawner.transform.position = new Vector3(3, 0, 0);
		Engine.Step(0.1f);
		Collider bonus = UnityEngine.Object.FindObjectOfType<Collider>();
		Say("random bonus: " + bonus.name + " at " + bonus.transform.position);
		vehicule car = Scenes.Make<vehicule>("car");
		car.player = true;
		// The trigger contact is delivered as a message, as the engine would send it when the car
		// touches the bonus.
		car.SendMessage("OnTriggerEnter", bonus);
		// This frame lets any Destroy of the bonus take effect before the check.
		Engine.Step(0.1f);
		Say("car meets the bonus: bonuses taken " + level.bonus + ", bonus gone " + (bonus == null));
		Basic_anim thrower = Scenes.Character("thrower", new Vector3(0, 0, 0));
		Basic_anim target = Scenes.Character("target", new Vector3(0, 0, 8));
		GameObject throwable = Scenes.Grenade(thrower);
		Scenes.Run(0.4f);
		Say("grenade thrown: parent " + (throwable.transform.parent == null ? "none" : "thrower") + ", trigger " + throwable.GetComponent<Collider>().isTrigger + ", velocity " + throwable.GetComponent<Rigidbody>().velocity);
		// 31 more frames, bringing the grenade to 3.5 s after it was made.
		Scenes.Run(3.1f);
		Say("grenade exploded: target life " + target.life + ", thrower life " + thrower.life + ", grenade gone " + (throwable == null));
		GameObject zone = Scenes.Make("kill_zone", null, typeof(hit), typeof(Collider));
		zone.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
		Say("kill zone: target life " + target.life);
	}

	static void Fight()
	{
		Engine.Reset();
		Basic_anim hero = Scenes.Character("hero", new Vector3(0, 0, 0));
		Basic_anim enemy = Scenes.Character("enemy", new Vector3(1, 0, 0));
		Animator animator = hero.GetComponent<Animator>();
		sword blade = hero.GetComponentInChildren<sword>();
		var attack = new start { iam = Basic_anim.Imake.attack, rand = 2, make_update = Basic_anim.EMenuMode.arm, make_exit = Basic_anim.EMenuMode.disarm, resest_onetime = true, canmove = true };
		// The characters' Starts run in this frame, before any state callback reaches them.
		Engine.Step(0.1f);
		attack.OnStateEnter(animator, new AnimatorStateInfo(), 0);
		Engine.Step(0.1f);
		attack.OnStateUpdate(animator, new AnimatorStateInfo(), 0);
		Say("attack state: make " + hero.make + ", Rand " + animator.GetFloat("Rand") + ", can_move " + hero.can_move + ", sword ready " + blade.ready);
		blade.SendMessage("OnTriggerStay", enemy.GetComponent<Collider>());
		Say("sword touches the enemy: enemy life " + enemy.life + ", sword ready " + blade.ready);
		// make_exit is disarm, which broadcasts ready_to_fight false to the hero's children.
		attack.OnStateExit(animator, new AnimatorStateInfo(), 0);
		Engine.Step(0.1f);
		var death = new mecadestroy();
		death.OnStateEnter(enemy.GetComponent<Animator>(), new AnimatorStateInfo(), 0);
		Engine.Step(0.1f);
		Say("death state entered once: enemy there " + (enemy != null));
		// The same death state is entered a second time to show what a repeated entry does.
		death.OnStateEnter(enemy.GetComponent<Animator>(), new AnimatorStateInfo(), 0);
		Engine.Step(0.1f);
		Say("death state entered twice: enemy there " + (enemy != null));
	}

	static void DecorAndLibraries()
	{
		Engine.Reset();
		// Set after the component is added, so it overrides the inlevel that Awake loaded from
		// PlayerPrefs.
		Scenes.Make<GameManager>("GameManager").inlevel = 1;
		// Queue 3000 instead of the Shader default of 2000, so each new material starts at 3000.
		var shader = new Shader { renderQueue = 3000 };
		matbylvl decor = Scenes.Make("decor", null, typeof(Renderer), typeof(matbylvl)).GetComponent<matbylvl>();
		decor.mat = Enumerable.Range(0, 3).Select(i => new Material(shader) { name = "mat" + i }).ToArray();
		decor.bylvl = true;
		decor.transform.position = new Vector3(250, 0, 0);
		Engine.Step(0.1f);
		Say("level 1, 250 units out: " + decor.GetComponent<Renderer>().material.name);
		GameObject list = Scenes.Make("list", null, typeof(UnityEngine.UI.Scrollbar));
		// Added after the Scrollbar, so that when it is enabled it finds one on the object.
		list.AddComponent<scroll_at_up>();
		Say("scrollbar on enable: " + list.GetComponent<UnityEngine.UI.Scrollbar>().value);
		sfx effect = Scenes.Make<sfx>("sfx");
		effect.transform.position = new Vector3(0, 2, 0);
		// The spark prefab lies under an inactive holder, so FindObjectOfType below finds only the
		// placed copy.
		effect.obj = Scenes.Make("spark", Scenes.PrefabHolder(), typeof(Animation));
		effect.sf();
		Animation spark = UnityEngine.Object.FindObjectOfType<Animation>();
		Say("effect: " + spark.name + " at " + spark.transform.position);
		Scenes.Run(3f);
		Say("effect after 3 s: gone " + (spark == null));
		GameObject root = Scenes.Make("root", null, typeof(Renderer), typeof(SetRenderDepth));
		GameObject child = Scenes.Make("child", root.transform, typeof(Renderer));
		GameObject nested = Scenes.Make("nested", child.transform, typeof(Renderer), typeof(SetRenderDepth));
		// Depths are set before the Step, in which the SetRenderDepth Starts run.
		root.GetComponent<SetRenderDepth>().depth = 5;
		nested.GetComponent<SetRenderDepth>().depth = 2;
		foreach (Renderer each in root.GetComponentsInChildren<Renderer>())
			each.material = new Material(shader);
		Engine.Step(0.1f);
		Say("render queues: " + string.Join(", ", root.GetComponentsInChildren<Renderer>().Select(x => x.name + " " + x.material.renderQueue)));
		SetRenderDepth.ApplyRelative(root, 2, true);
		Say("render queues after ApplyRelative +2: " + string.Join(", ", root.GetComponentsInChildren<Renderer>().Select(x => x.name + " " + x.material.renderQueue)));
		EditorUtil.CheckLayers();
		EditorUtil.CheckLayers();
		Say("paths: " + EditorUtil.AssetPathToLongForm("Assets/ui/a.png") + " -> " + EditorUtil.AssetPathToShortForm(EditorUtil.AssetPathToLongForm("Assets/ui/a.png")) + ", file " + EditorUtil.FileName("Assets/ui/a.png")
			+ ", screen " + EditorUtil.GetScreenWidthInches() + " x " + EditorUtil.GetScreenHeightInches() + " in, aspect " + EditorUtil.GetScreenAspect());
		// from is created now. to is only a random name under the temp folder, and nothing here
		// creates it.
		string from = Directory.CreateTempSubdirectory().FullName, to = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		File.WriteAllText(Path.Combine(from, "a.png"), "");
		// A matching .meta file gives the ".meta" filter something to leave out.
		File.WriteAllText(Path.Combine(from, "a.png.meta"), "");
		EditorUtil.CopyDirectory(from, to, new[] { ".meta" });
		Say("copied without .meta: " + string.Join(",", Directory.GetFiles(to).Select(Path.GetFileName)));
		Directory.Delete(from, true);
		Directory.Delete(to, true);
		Color c = StringUtil.ParseColor("255,128,0");
		Say("strings: " + StringUtil.PadNumber(5) + " " + StringUtil.PadNumber2(42, 5) + " " + StringUtil.ParseBool("1") + " " + StringUtil.ParseInt("x", 7)
			+ ", color " + c.r + "," + c.g + "," + c.b + "," + c.a + ", '" + StringUtil.TextClean(" a\tb\n ") + "', " + StringUtil.SecondsToTimecode(3723.5f) + " = " + StringUtil.TimecodeToSeconds("1:02:03:500") + " s");
		Say("gems: " + Gem.GetSyllableSet("start").Count + " names, the first " + Gem.GetSyllableSet("start")[0] + ", rule " + Gem.GetRules()[0]);
		var gold = new SDictionaryInt { { "gold", 5 } };
		gold.OnBeforeSerialize();
		// Clear empties the pairs but not the keys and values lists that OnBeforeSerialize filled.
		// OnAfterDeserialize rebuilds gold = 5 from those lists.
		gold.Clear();
		gold.OnAfterDeserialize();
		Say("serialized and back: gold " + gold["gold"]);
	}
}
