using UnityEngine;
using UnityEngine.UI;

public class CircleRotationScript : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		
		transform.Rotate (new Vector3 (0f, 0f, -1f));
	}
}
