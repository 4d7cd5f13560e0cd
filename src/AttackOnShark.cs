/*
 * Steers an enemy shark toward its target and hurts the player on contact. Each frame while the
 * target is active, the shark turns to face a point shifted along x. Touching an object whose root
 * is tagged Shark plays the attack and lowers the health slider. Once the slider is empty, the
 * next contact ends the level.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AttackOnShark : MonoBehaviour {

	/* ATTACK MODE SHARKS */

	public Transform target;
	public GameObject EnemyShark;
	public Slider Healthbar;
	public float speed;
	bool once;
	public GameObject s1;
	public GameObject s2;
	public GameObject s3;
	public GameObject s4;
	public bool trigger = false;
	public float xOffset = 3.5f;

	// Use this for initialization
	void Start () {
		speed = 5;
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (target.gameObject.activeSelf == true){
			trigger = false;
			Vector3 shark_target_position = target.position;
			// Aiming at its own height makes LookAt turn the shark without pitching it up or down.
			shark_target_position.y = transform.position.y;
			// With the default 3.5, a target at x = 10 is aimed at x = 6.5.
			shark_target_position.x -= xOffset;
			transform.LookAt(shark_target_position);
		}
	}
	
	void OnTriggerEnter (Collider other)
	{
		if (other.transform.root.tag == "Shark") {
			s1.SetActive (true);
			s4.SetActive (false);
			s2.SetActive (false);
			s3.SetActive (false);
			once = true;
			EnemyShark.animation.Play ("Attack");
			// Each hit removes 25, so from 100 the fourth hit reaches 0 and the fifth calls the
			// level-fail dialog instead.
			if (Healthbar.value > 0) {
				Healthbar.value = Healthbar.value - 25;
			} else if (Healthbar.value <= 0) {
				GameObject.Find ("Gameplay Script").GetComponent<GamePlay_Script> ().level_fail_dailoug ();
			}
		}
	}
	
	IEnumerator call_attack_anim ()
	{
			yield return new WaitForSeconds (3.0f);
			if (once != true) {
				once = true;
				EnemyShark.animation.Play ("Attack");
				if (Healthbar.value > 0) {
					Healthbar.value = Healthbar.value - 25;
				} else if (Healthbar.value <= 0) {
					GameObject.Find ("Gameplay Script").GetComponent<GamePlay_Script> ().level_fail_dailoug ();
				}
			}
	}

	
}
