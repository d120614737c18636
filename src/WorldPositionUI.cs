using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A label in world space: each frame it stands at worldObject's position plus offset.
/// </summary>
public class WorldPositionUI : MonoBehaviour
{
	public GameObject worldObject;
	public Vector3 offset;
	public Text txt_star;
	public Text txt_life;
	public Text txt_def;
	void Update()
	{
		transform.position = worldObject.transform.position + offset;
	}
}
