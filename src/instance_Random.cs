using UnityEngine;

public class instance_Random : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // The integer Random.Range excludes its upper bound, so any index is valid. obj_bonus must
        // not be empty.
        Instantiate(
               easy.me.obj_bonus[
               Random.Range( 0 , easy.me.obj_bonus.Length)
               ],
               transform.position,
               Quaternion.identity
               );
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
