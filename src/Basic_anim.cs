using UnityEngine;

/// <summary>
/// A character driven by its animator's states (start.cs): each state names the action to run on
/// entry, update and exit, and the character's swords hit through it.
/// </summary>
public class Basic_anim : MonoBehaviour
{
	public enum Imake
	{
		idle,
		attack,
	}
	/// <summary>
	/// Each value names the method of this class that runs it.
	/// </summary>
	public enum EMenuMode
	{
		none,
		arm,
		disarm,
	}
	public string make;
	public bool onetime;
	public bool can_move;
	public int life = 100;
	public int atk = 10;
	/// <summary>
	/// Runs the named action once, then not again until a state resets onetime, so a swing lands
	/// once.
	/// </summary>
	public void change_action(string action)
	{
		if (onetime)
			return;
		onetime = true;
		SendMessage(action);
	}
	public void none()
	{
	}
	public void arm()
	{
		BroadcastMessage("ready_to_fight", true, SendMessageOptions.DontRequireReceiver);
	}
	public void disarm()
	{
		BroadcastMessage("ready_to_fight", false, SendMessageOptions.DontRequireReceiver);
	}
	public void Every_Start()
	{
	}
	public void Every_Update()
	{
	}
	public void Every_End()
	{
	}
	public void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
	{
	}
	void takedmg(Basic_anim from)
	{
		life -= from.atk;
	}
	void takedmgB(int dmg)
	{
		life -= dmg;
	}
	void takedmg_direct2(int dmg)
	{
		life -= dmg;
	}
}
