/*
 * Base for handlers receiving a network call's data or its error message.
 */
using UnityEngine;

namespace SelteMex {
	public abstract class PELDERIXNetworkHandlerDelegate : MonoBehaviour {
		
		
		public abstract void NetworkCallFailure(string errorMsg);
		
		
		public abstract void NetworkCallSuccess(string data);
	}
}
