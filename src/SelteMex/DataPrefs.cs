/*
 * Declares an empty class with no fields or methods.
 */
using UnityEngine;
using SelteMex;

namespace SelteMex {
	public class DataPrefs  {
	
	}
}
