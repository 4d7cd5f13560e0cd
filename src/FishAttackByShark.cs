/*
 * When a collider whose root is tagged Shark enters this trigger, the player plays its attack
 * clip. After that clip's length this object is deactivated and healthbar gains 10, clamped by the
 * Slider to its maximum.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FishAttackByShark : MonoBehaviour
{
	public GameObject player;
	public Slider healthbar;
	void Start ()
	{
		
	}
	
	
	void Update ()
	{

	}

	void OnTriggerEnter (Collider other)
	{
		if (other.transform.root.tag == "Shark") {
			player.animation.Play ("Attack");
			StartCoroutine (Incresehealth ());
		}
	
	}

	IEnumerator Incresehealth()
	{
		yield return new WaitForSeconds (player.animation ["Attack"].length);

		gameObject.SetActive(false);

		healthbar.value = healthbar.value + 10;
	}

}
