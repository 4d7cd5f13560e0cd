using UnityEngine;

public class SwimerDetection : MonoBehaviour {
	public GameObject Swimmer;
	private Animator anim;
	private SWS.splineMove script;
	// Use this for initialization
	void Start () {
		anim = Swimmer.GetComponent<Animator>();
		script = Swimmer.GetComponent<SWS.splineMove> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		// Checks the root's tag. The swimmer starts only when a shark enters, with the animator
		// flag and path mover switched on together.
		if (other.transform.root.tag == "Shark") 
		{
			anim.SetBool("IsSwim", true);
			script.enabled=true;
			
		}
	}
}
