/*
 * Shows jumpButton while a collider whose root is tagged Shark is inside this trigger. The trigger
 * events set a flag, and Update copies that flag to the button's active state every frame.
 */
using UnityEngine;

public class JumpButtonEnableScript : MonoBehaviour
{
		public GameObject jumpButton;
		private bool isShark = false;

		void Start ()
		{
		}

		void Update ()
		{
				if (isShark == true) {
						jumpButton.SetActive (true);
				} else {
						jumpButton.SetActive (false);
				}
		}

		void OnTriggerEnter (Collider other)
		{
				if (other.transform.root.tag == "Shark") {
						isShark = true;
				} 
		}

		void OnTriggerExit (Collider other)
		{
				if (other.transform.root.tag == "Shark") {
						isShark = false;
				}
		}
}
