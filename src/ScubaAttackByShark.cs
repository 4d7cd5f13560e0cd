/*
 * When a collider whose root object is tagged Shark enters this trigger, plays the player's Attack
 * animation and deactivates this object once the clip's length has passed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
 
public class ScubaAttackByShark : MonoBehaviour {
	public GameObject player;
	public Slider healthbar;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		
		if (other.transform.root.tag == "Shark") 
		{
			
			player.animation.Play("Attack");
			StartCoroutine(Incresehealth());
		}
		
	}
	IEnumerator Incresehealth()
	{
		
		yield return new WaitForSeconds(player.animation["Attack"].length);
		gameObject.SetActive(false);
		
	}
}
