using UnityEngine;
using UnityEngine.UI;

public class CanvasAnim : MonoBehaviour {
	public Text text;
	// Use this for initialization
	void Start () {
		// Removes this text object 2.5 seconds after it appears.
		Destroy (gameObject, 2.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
