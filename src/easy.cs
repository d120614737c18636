using UnityEngine;

/// <summary>
/// The vehicle level: the grenades' explosion effect, the bonus prefabs that spawners pick from,
/// and the count of bonuses the player has taken.
/// </summary>
public class easy : MonoBehaviour
{
	public GameObject explosion;
	public GameObject[] obj_bonus;
	public int bonus;
	public static easy me { get; private set; }
	void Awake()
	{
		me = this;
	}
	public void take_bonus()
	{
		bonus++;
	}
}
