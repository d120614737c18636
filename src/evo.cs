using System.Collections;
using UnityEngine;

/// <summary>
/// The level's progress: Global_lvl sets the boss's stats, Canvas_unit is the label each boss
/// clones under Canvas_info, and coffre is the chest a dead boss leaves.
/// </summary>
public class evo : MonoBehaviour
{
	public int Global_lvl;
	public GameObject Canvas_unit;
	public GameObject Canvas_info;
	public GameObject coffre;
	public static evo me { get; private set; }
	void Awake()
	{
		me = this;
	}
	/// <summary>
	/// Started by name from Boss.dead: waits a second, then places a chest at evo's position.
	/// </summary>
	public IEnumerator create_coffre()
	{
		yield return new WaitForSeconds(1f);
		Instantiate(coffre, transform.position, Quaternion.identity);
	}
}
