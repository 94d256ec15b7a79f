using UnityEngine;

public class DestroyEffect : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // Removes the whole effect object one second after it starts.
        Destroy(this.gameObject, 1);
    }
	
}
