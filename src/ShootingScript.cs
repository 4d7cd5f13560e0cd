/*
 * While target is active, each frame this object turns toward a point xOffset to the left of
 * target in x, kept at this object's own height.
 */
using UnityEngine;

public class ShootingScript : MonoBehaviour {
	public Transform target;

	public float xOffset = 3.5f;

	void Start () {
	}
	

	void Update () {
		if(target.gameObject.activeSelf){
		
			Vector3 tempTarget = target.position;
			tempTarget.y = transform.position.y;
			tempTarget.x -= xOffset;


			transform.LookAt(tempTarget);
		}
	}
}
