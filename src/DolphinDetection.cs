/*
 * When a collider whose root object is tagged Shark enters this trigger, it starts the assigned
 * Dolphin's swim animation and enables its spline mover, both looked up once in Start.
 */
using System.Collections;
using UnityEngine;

public class DolphinDetection : MonoBehaviour {

	public GameObject Dolphin;
	private Animator anim;
	private SWS.splineMove script;
	void Start () {
		anim = Dolphin.GetComponent<Animator>();
		script = Dolphin.GetComponent<SWS.splineMove>();
	}
	

	void Update () {

	}

	void OnTriggerEnter(Collider other)
	{

		if(other.transform.root.tag == "Shark")
		{

			anim.SetBool("IsSwim",true);
			script.enabled = true;
		}
	}

	IEnumerator Incresehealth()
	{
		yield return new WaitForSeconds(anim.GetCurrentAnimatorStateInfo(0).length);
		transform.gameObject.SetActive(false);
	}
}
