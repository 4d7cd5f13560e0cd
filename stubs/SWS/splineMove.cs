// Stand-in for the path-mover package's splineMove: while enabled it moves its object forward at a fixed speed.
using UnityEngine;

namespace SWS
{
	public class splineMove : MonoBehaviour
	{
		public float speed = 5;

		void Update()
		{
			transform.Translate(Vector3.forward * speed * Time.deltaTime);
		}
	}
}
