/*
 * Moves a chasing shark based on its distance to the player each frame. Between 5 and 50 units it
 * turns toward an offset point near target and swims forward. At 5 or closer it faces that point
 * and attacks, and beyond 50 it idles. Each attack frame starts a delayed damage coroutine. The
 * once flag, set by the first hit and cleared every 5 seconds by SetOnce, lets only one of them
 * lower Healthbar per window, and an empty bar ends the level through GamePlay_Script.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DetectionScript : MonoBehaviour
{
		public Transform destination;
		public float xOffset = 3.5f;
		public float speed = 0.0f;
		public bool trigger = false;
		public Transform target;
		public GameObject Attackshark;
		public Transform tr_Player;
		public Slider Healthbar;
		/// <summary>
		/// Chase radius; the attack radius of 5 is written inline in Update.
		/// </summary>
		private float enemy_distance = 50.0f;
		public GameObject s1,s2,s3,s4;

		bool once=false;
		void Start()
		{
			speed = 3.0f;
			StartCoroutine(SetOnce());
		}


		void Update()
		{

			float distance = Vector3.Distance (tr_Player.position, gameObject.transform.position);
			if (enemy_distance >= distance && distance > 5)
			{
				s1.SetActive (true);
				s4.SetActive (false);
				s2.SetActive (false);
				s3.SetActive (false);
				trigger = false;

				Vector3 relativePos =(target.position);
				// Keeping its own height means LookAt only turns the shark horizontally, and the
				// aim point sits xOffset (3.5) units toward negative x from target.
				relativePos.y = gameObject.transform.position.y;
				relativePos.x -= xOffset;
				transform.LookAt (relativePos);
				transform.Translate (Vector3.forward * speed * Time.deltaTime);

				Attackshark.animation.Play ("Swim");


			}
			else if(distance <= 5)
			{

				Vector3 relativePos = (target.position);
				relativePos.y = gameObject.transform.position.y;
				relativePos.x -= xOffset;
				transform.LookAt (relativePos);
				Attackshark.animation.Stop ("Swim");

				// Started on every frame within 5 units, so many coroutines overlap; once decides
				// which one deals damage.
				StartCoroutine (dcresehealth ());
				Attackshark.animation.Play ("Attack");
			}
			else if(distance > 50)
			{
				Attackshark.animation.Play ("idle");
			}
		}


		IEnumerator dcresehealth()
						{
							yield return new WaitForSeconds (3f);

			// Damage applies only in Scene2 (15) or Scene5 (20); other scenes wait but change
			// nothing. Example: a bar at 100 in Scene2 drops to 85 on the first hit of a window.
			if (Healthbar.value > 0)
			{

				if (Application.loadedLevelName == "Scene2")
				{
									if (!once) {
											once = true;
											Healthbar.value = Healthbar.value - 15;
									}

				}
				else if (Application.loadedLevelName == "Scene5")
				{
					if (!once)
					{
						once = true;
						Healthbar.value = Healthbar.value - 20;
					}
				}
			}
			else if (Healthbar.value <= 0 )
			{
				GameObject.Find ("Gameplay Script").GetComponent<GamePlay_Script> ().level_fail_dailoug ();
			}

                }



        IEnumerator SetOnce()
		{
			yield return new WaitForSeconds(5);
			once = false;
			// Restarting itself keeps clearing once every 5 seconds for the life of this
			// component.
			StartCoroutine (SetOnce ());
		}
}
