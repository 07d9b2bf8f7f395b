using UnityEngine;

public class Stars : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// The extra half second keeps the object alive until the last particles fade.
		Destroy (gameObject, particleSystem.duration+0.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
