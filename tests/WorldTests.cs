/*
 * Builds small scenes through the Scenes helpers, calls script handlers either directly or through
 * SendMessage, then advances time with Engine.Step or Scenes.Run before asserting. Effects such as
 * arming, destruction and spawning only show up after a step, so the step order in each test
 * matters. Destroyed objects are detected with Unity's overloaded == null rather than a reference
 * check. Because SceneTest seeds Random with 7 and resets the engine and PlayerPrefs per test,
 * random picks like the bonus or Rand value repeat run to run.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : SceneTest
{
	/// <summary>
	/// A default state info is enough here because the state behaviours are only checked through
	/// the animator and character they are given.
	/// </summary>
	static readonly AnimatorStateInfo state = new AnimatorStateInfo();

	/// <summary>
	/// Returns the texts of every Text under the label, parent first then children, so the asserted
	/// arrays depend on hierarchy order.
	/// </summary>
	static string[] Shown(Component label)
	{
		return label.GetComponentsInChildren<Text>().Select(t => t.text).ToArray();
	}

	[Fact]
	public void BossTakesItsStatsFromTheLevelAndLeavesAChest()
	{
		// Two steps are needed before the label exists and shows the level's values.
		Boss boss = Scenes.BossLevel();
		Engine.Step(0.1f);
		Engine.Step(0.1f);
		WorldPositionUI label = boss.myui.GetComponent<WorldPositionUI>();
		// The middle text tracks vie, as the later "12" shows, while the outer two stay fixed.
		Assert.Equal(new[] { "3", "30", "9" }, Shown(label));
		Assert.Equal(evo.me.Canvas_info.transform, label.transform.parent);
		Assert.Equal(new Vector3(-1, 1, 1), label.transform.localScale);
		Assert.NotNull(boss.slide);
		boss.vie = 12;
		boss.transform.position = new Vector3(1, 2, 3);
		Engine.Step(0.1f);
		Assert.Equal(new[] { "3", "12", "9" }, Shown(label));
		// The label sits 3 units above the boss: (1,2,3) becomes (1,5,3).
		Assert.Equal(new Vector3(1, 5, 3), label.transform.position);
		evo.me.transform.position = new Vector3(7, 0, 0);
		boss.dead();
		// Half a second after death the boss and its label are gone and the level has risen to 4,
		// but no chest collider exists yet.
		Scenes.Run(0.5f);
		Assert.Equal(4, evo.me.Global_lvl);
		Assert.True(boss == null && label == null);
		Assert.Null(Object.FindObjectOfType<Collider>());
		Scenes.Run(0.5f);
		// The chest appears only after the second half second, at the player's position (7,0,0),
		// not where the boss died.
		Assert.Equal(new Vector3(7, 0, 0), Object.FindObjectOfType<Collider>().transform.position);
	}

	[Fact]
	public void GrenadeIsThrownThenHurtsEverythingInReach()
	{
		easy level = Scenes.VehicleLevel();
		Basic_anim thrower = Scenes.Character("thrower", new Vector3(0, 0, 0));
		Basic_anim near = Scenes.Character("near", new Vector3(0, 0, 15));
		Basic_anim far = Scenes.Character("far", new Vector3(0, 0, 40));
		GameObject bomb = Scenes.Grenade(thrower);
		// For the first 0.3 s the grenade stays parented to the thrower; one more step releases it
		// as a solid body moving at (0,5,15).
		Scenes.Run(0.3f);
		Assert.Equal(thrower.transform, bomb.transform.parent);
		Engine.Step(0.1f);
		Assert.Null(bomb.transform.parent);
		Assert.False(bomb.GetComponent<Collider>().isTrigger);
		Assert.Equal(new Vector3(0, 5, 15), bomb.GetComponent<Rigidbody>().velocity);
		Scenes.Run(3f);
		Assert.True(bomb == null);
		// After 3 s the blast has taken 50 from the thrower at z=0 and near at z=15, while far at
		// z=40 is out of reach and keeps 100.
		Assert.Equal(new[] { 50, 50, 100 }, new[] { thrower.life, near.life, far.life });
	}

	[Fact]
	public void KillZoneTakesFiftyThousand()
	{
		Basic_anim walker = Scenes.Character("walker", new Vector3(0, 0, 0));
		Scenes.Make<hit>("zone").SendMessage("OnTriggerEnter", walker.GetComponent<Collider>());
		// The zone subtracts 50000 from the starting 100, leaving -49900.
		Assert.Equal(100 - 50000, walker.life);
	}

	[Fact]
	public void SpawnerPlacesOneOfTheBonuses()
	{
		Scenes.VehicleLevel();
		Scenes.Make<instance_Random>("spawner").transform.position = new Vector3(4, 0, 2);
		Engine.Step(0.1f);
		Collider bonus = Object.FindObjectOfType<Collider>();
		// Which bonus spawns depends on the seeded Random, so either clone name is accepted.
		Assert.Contains(bonus.name, new[] { "bonus_speed(Clone)", "bonus_shield(Clone)" });
		Assert.Equal(new Vector3(4, 0, 2), bonus.transform.position);
	}

	[Fact]
	public void PlayersVehicleTakesTheBonus()
	{
		easy level = Scenes.VehicleLevel();
		Collider bonus = Scenes.Bonus("bonus", null).GetComponent<Collider>();
		vehicule car = Scenes.Make<vehicule>("car");
		car.player = true;
		car.SendMessage("OnTriggerEnter", bonus);
		Engine.Step(0.1f);
		Assert.Equal(1, level.bonus);
		Assert.True(bonus == null);
	}

	[Fact]
	public void OnlyThePlayersVehicleTakesOnlyBonuses()
	{
		easy level = Scenes.VehicleLevel();
		Collider bonus = Scenes.Bonus("bonus", null).GetComponent<Collider>();
		Collider rock = Scenes.Make<Collider>("rock");
		vehicule car = Scenes.Make<vehicule>("car");
		// The bonus arrives before player is set and the rock after, so each one alone is rejected
		// and neither is destroyed.
		car.SendMessage("OnTriggerEnter", bonus);
		car.player = true;
		car.SendMessage("OnTriggerEnter", rock);
		Engine.Step(0.1f);
		Assert.Equal(0, level.bonus);
		Assert.False(bonus == null || rock == null);
	}

	[Fact]
	public void ArmedSwordHitsAnotherCharacterOnceThenDisarms()
	{
		Basic_anim hero = Scenes.Character("hero", new Vector3(0, 0, 0));
		Basic_anim enemy = Scenes.Character("enemy", new Vector3(1, 0, 0));
		Engine.Step(0.1f);
		sword blade = hero.GetComponentInChildren<sword>();
		hero.arm();
		blade.SendMessage("OnTriggerStay", enemy.GetComponent<Collider>());
		Assert.Equal(90, enemy.life);
		Assert.False(blade.ready);
		// One hit takes 10 life, clears ready and moves the blade to layer 4.
		Assert.Equal(4, blade.gameObject.layer);
	}

	[Fact]
	public void SwordSparesItsOwnCharacterAndHitsNothingUnarmed()
	{
		Basic_anim hero = Scenes.Character("hero", new Vector3(0, 0, 0));
		Basic_anim enemy = Scenes.Character("enemy", new Vector3(1, 0, 0));
		Engine.Step(0.1f);
		sword blade = hero.GetComponentInChildren<sword>();
		blade.OnTriggerStay(enemy.GetComponent<Collider>());
		hero.arm();
		blade.OnTriggerStay(hero.GetComponent<Collider>());
		Assert.Equal(new[] { 100, 100 }, new[] { hero.life, enemy.life });
		Assert.True(blade.ready);
	}

	[Fact]
	public void AnimatorStateDrivesTheCharacter()
	{
		Basic_anim hero = Scenes.Character("hero", new Vector3(0, 0, 0));
		Animator animator = hero.GetComponent<Animator>();
		sword blade = hero.GetComponentInChildren<sword>();
		var attack = new start { iam = Basic_anim.Imake.attack, rand = 2, make_start = Basic_anim.EMenuMode.arm, make_exit = Basic_anim.EMenuMode.disarm, canmove = true };
		Engine.Step(0.1f);
		attack.OnStateEnter(animator, state, 0);
		Assert.Equal("attack", hero.make);
		Assert.False(blade.ready);
		// Arming from OnStateEnter only takes effect after a step, and likewise the disarm from
		// OnStateExit.
		Engine.Step(0.1f);
		Assert.True(blade.ready);
		attack.OnStateUpdate(animator, state, 0);
		Assert.True(hero.can_move);
		attack.OnStateExit(animator, state, 0);
		Engine.Step(0.1f);
		Assert.False(blade.ready);
	}

	[Fact]
	public void UpdateActionRunsOnceUntilAStateResetsOnetime()
	{
		Basic_anim hero = Scenes.Character("hero", new Vector3(0, 0, 0));
		Animator animator = hero.GetComponent<Animator>();
		sword blade = hero.GetComponentInChildren<sword>();
		var keep = new start { make_update = Basic_anim.EMenuMode.arm, action = hero };
		var reset = new start { make_update = Basic_anim.EMenuMode.arm, resest_onetime = true, rand = 2, action = hero };
		Engine.Step(0.1f);
		hero.onetime = true;
		keep.OnStateEnter(animator, state, 0);
		keep.OnStateUpdate(animator, state, 0);
		// With onetime already true, a state that does not reset it skips its update action.
		Assert.False(blade.ready);
		reset.OnStateEnter(animator, state, 0);
		reset.OnStateUpdate(animator, state, 0);
		Assert.True(blade.ready);
		hero.disarm();
		reset.OnStateUpdate(animator, state, 0);
		// The reset state arms once; after disarm a second update does not rearm, because the
		// one-time action is spent.
		Assert.False(blade.ready);
		var seen = new System.Collections.Generic.HashSet<float>();
		for (int i = 0; i < 40; i++)
		{
			reset.OnStateEnter(animator, state, 0);
			seen.Add(animator.GetFloat("Rand"));
		}
		// With rand 2, forty entries produce exactly the values 0, 1 and 2.
		Assert.Equal(new float[] { 0, 1, 2 }, seen.OrderBy(f => f));
	}

	[Fact]
	public void SecondEntryIntoTheDeathStateDestroysTheCharacter()
	{
		Basic_anim enemy = Scenes.Character("enemy", new Vector3(0, 0, 0));
		sword blade = enemy.GetComponentInChildren<sword>();
		var death = new mecadestroy();
		death.OnStateEnter(enemy.GetComponent<Animator>(), state, 0);
		Engine.Step(0.1f);
		Assert.True(enemy != null);
		death.OnStateEnter(enemy.GetComponent<Animator>(), state, 0);
		// Only the second entry destroys the character, and its child sword goes with it.
		Engine.Step(0.1f);
		Assert.True(enemy == null && blade == null);
	}
}
