/*
 * Holds game-wide state in static fields that every script shares, so the values persist across
 * scene loads until they are assigned again or resetValues runs.
 */
using UnityEngine;

public class StaticVariables
{	
	public static bool soundsEnabled = true;

	public static bool isHorseMoving  = false;
	public static int mScore=0;

	public static bool TigerAttack = false;
	
	public static bool isDeathAppear = false;
	
	public static bool CrocodileHealth=false;
	
	public static bool game_Pause = false,isTouchPressed = false,isJumpButton = false;
	
	public static int hurdlecrossed=0;
	public static bool hurdleTouched = false;
	
	public static int score=0;
	
	public static int gameMode =2;
	
	
	public static bool isGameOver=false;
	public static int currentLevel=0;

	public static float mHealth = 100;
	public static float timeFloat  = 60;
	
	public static float xpos = 0.0f,ypos = 0.0f,zpos = 0.0f;
	public static int HorseSelect = 0;

	public static int NoofAnimalsDied = 0;


	public static bool iseffects=true,isSound = true,issetting = true;
	
	public static int TigerID=1;


	public static bool isAttackAppear = false;
	
	void Start ()
	{	
		isGameOver =false;
	}
	
	/// <summary>
	/// Restores health to 100 and the timer to 60, zeroes the animal-death count and clears the
	/// crocodile, death, tiger attack and pause flags; score, level, sound settings and isGameOver
	/// keep their values.
	/// </summary>
	public static void resetValues()
	{	
		CrocodileHealth = false;
		isDeathAppear = false;
		
		timeFloat  = 60;
		NoofAnimalsDied = 0;
		mHealth = 100;
		TigerAttack  = false;
		NoofAnimalsDied = 0;
		game_Pause  = false;
	}
}
