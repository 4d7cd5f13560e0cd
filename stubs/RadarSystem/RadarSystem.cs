// Stand-in for the radar package: a MonoBehaviour whose enabled flag is all the game uses.
using UnityEngine;

public class RadarSystem : MonoBehaviour { }
