using UnityEngine;

public class Boat : MonoBehaviour {

	 private float orgY;
	float waveSpeed = 1f ;
	float moveDis = 0.2f ;
	// Use this for initialization
	void Start () {
		orgY = transform.position.y ;
	}
	
	// Update is called once per frame
	void Update () {
		// Bobs 0.2 units around the starting height, one cycle about every 6.3 s at waveSpeed 1.
		transform.position = new Vector3( transform.position.x, orgY + moveDis * Mathf.Sin(Time.time * waveSpeed), transform.position.z );

		// Rolls up to 3 degrees either way, offset 1.5 rad from the bob so lift and tilt do not
		// peak together.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y ,3f * Mathf.Sin(Time.time * waveSpeed+ 1.5f));
	}
}
