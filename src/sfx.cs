using UnityEngine;

public class sfx : MonoBehaviour {

    public GameObject obj;

	// Use this for initialization
	void Start () {
		  
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Spawns obj here with no rotation and removes it after 3 seconds.
    /// </summary>
    public void sf()
    {
        GameObject a = Instantiate(
               obj,
               transform.position,
               Quaternion.identity
               );
     
        Destroy(a,3f);
    }
}
