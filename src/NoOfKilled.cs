/*
 * Maps the loaded scene (Scene1 to Scene8) to an index saved in PlayerPrefs as "object_no", then
 * uses that index to pick one slot of NoOf_Killed and MaxNo_Killed. Start fixes the targets, and
 * Update redraws attackcounter as "killed/target" every frame. When the count reaches its target,
 * a one-shot latch is set and the level-complete dialog on GamePlay_Script is requested 2.5
 * seconds later. This class only reads NoOf_Killed.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class NoOfKilled : MonoBehaviour {

	public Text attackcounter;
	/// <summary>
	/// Slots 1 to 8 are used and slot 0 is not, so both arrays need at least nine elements set in
	/// the inspector.
	/// </summary>
	public float[] MaxNo_Killed;
	public float[] NoOf_Killed;
	public int Obj_No;
	public GameObject LevelComplete;
	GamePlay_Script gobj;
	/// <summary>
	/// Latch that lets the completion branch run only once per scene load.
	/// </summary>
	bool levelcomplete;
	// Use this for initialization
	void Awake () {
		// A scene name outside this list leaves object_no at whatever value an earlier scene
		// saved, since PlayerPrefs persists between loads.
		if(Application.loadedLevelName=="Scene1")
		{
			PlayerPrefs.SetInt("object_no",1);
		}
		else if(Application.loadedLevelName=="Scene2")
		{
			PlayerPrefs.SetInt("object_no",2);
		}
		else if(Application.loadedLevelName=="Scene3")
		{
			PlayerPrefs.SetInt("object_no",3);
		}
		else if(Application.loadedLevelName=="Scene4")
		{
			PlayerPrefs.SetInt("object_no",4);
		}
		else if(Application.loadedLevelName=="Scene5")
		{
			PlayerPrefs.SetInt("object_no",5);
		}
		else if(Application.loadedLevelName=="Scene6")
		{
			PlayerPrefs.SetInt("object_no",6);
		}
		else if(Application.loadedLevelName=="Scene7")
		{
			PlayerPrefs.SetInt("object_no",7);
		}
		else if(Application.loadedLevelName=="Scene8")
		{
			PlayerPrefs.SetInt("object_no",8);
		}
		// The "Gameplay Script" object must exist when Awake runs, because the completion
		// coroutine calls it through this reference.
		gobj=GameObject.Find("Gameplay Script").GetComponent<GamePlay_Script>();
	}
	
	void Start(){
		// These values replace anything set in the inspector, e.g. Scene7 needs 4 kills and Scene2
		// needs 1.
		MaxNo_Killed[1]=2;
		MaxNo_Killed[2]=1;
		MaxNo_Killed[3]=2;
		MaxNo_Killed[4]=2;
		MaxNo_Killed[5]=2;
		MaxNo_Killed[6]=2;
		MaxNo_Killed[7]=4;
		MaxNo_Killed[8]=3;
		// Shows the starting state before the first Update, e.g. "0/1" in Scene2 when no kills are
		// recorded.
		attackcounter.text=NoOf_Killed[PlayerPrefs.GetInt("object_no")]+"/"+MaxNo_Killed[PlayerPrefs.GetInt("object_no")];
	}

	IEnumerator waitforlvlcomplete()
	{
		yield return new WaitForSeconds(2.5f);
		gobj.level_complete_dailoug();
	}
	

	// Update is called once per frame
	void Update () {
		// For slots 1 to 4 a count above the target matches neither branch, so the text stays at
		// its last value; slots 5 to 8 use != and keep redrawing in that case.
		if(PlayerPrefs.GetInt("object_no")==1)
		{
			if(NoOf_Killed[1]<MaxNo_Killed[1])
			{
				attackcounter.text=NoOf_Killed[1]+"/"+MaxNo_Killed[1];
			}
			else if(NoOf_Killed[1]==MaxNo_Killed[1] && !levelcomplete)
			{
				attackcounter.text=NoOf_Killed[1]+"/"+MaxNo_Killed[1];
				levelcomplete=true;
				StartCoroutine(waitforlvlcomplete());
			}

		}
		else if(PlayerPrefs.GetInt("object_no")==2)
		{
			if(NoOf_Killed[2]<MaxNo_Killed[2])
			{
				attackcounter.text=NoOf_Killed[2]+"/"+MaxNo_Killed[2];
			}
			else if(NoOf_Killed[2]==MaxNo_Killed[2] && !levelcomplete)
			{
				attackcounter.text=NoOf_Killed[2]+"/"+MaxNo_Killed[2];
				levelcomplete=true;
				StartCoroutine(waitforlvlcomplete());
			}

		}
		else if(PlayerPrefs.GetInt("object_no")==3)
		{
			if(NoOf_Killed[3]<MaxNo_Killed[3])
			{
				attackcounter.text=NoOf_Killed[3]+"/"+MaxNo_Killed[3];
			}
			else if(NoOf_Killed[3]==MaxNo_Killed[3] && !levelcomplete)
			{
				attackcounter.text=NoOf_Killed[3]+"/"+MaxNo_Killed[3];
				levelcomplete=true;
				StartCoroutine(waitforlvlcomplete());
			}
			
		}
		else if(PlayerPrefs.GetInt("object_no")==4)
		{
			if(NoOf_Killed[4]<MaxNo_Killed[4])
			{
				attackcounter.text=NoOf_Killed[4]+"/"+MaxNo_Killed[4];
			}
			else if(NoOf_Killed[4]==MaxNo_Killed[4] && !levelcomplete)
			{
				attackcounter.text=NoOf_Killed[4]+"/"+MaxNo_Killed[4];
				levelcomplete=true;
				StartCoroutine(waitforlvlcomplete());
			}
			
		}
		else if(PlayerPrefs.GetInt("object_no")==5)
		{
			if(NoOf_Killed[5]!=MaxNo_Killed[5])
			{
				attackcounter.text=NoOf_Killed[5]+"/"+MaxNo_Killed[5];
			}
			else if(NoOf_Killed[5]==MaxNo_Killed[5] && !levelcomplete)
			{
				attackcounter.text=NoOf_Killed[5]+"/"+MaxNo_Killed[5];
				levelcomplete=true;
				StartCoroutine(waitforlvlcomplete());
			}
			
		}
		else if(PlayerPrefs.GetInt("object_no")==6)
		{
			if(NoOf_Killed[6]!=MaxNo_Killed[6])
			{
				attackcounter.text=NoOf_Killed[6]+"/"+MaxNo_Killed[6];
			}
			else if(NoOf_Killed[6]==MaxNo_Killed[6] && !levelcomplete)
			{
				attackcounter.text=NoOf_Killed[6]+"/"+MaxNo_Killed[6];
				levelcomplete=true;
				StartCoroutine(waitforlvlcomplete());
			}
			
		}
		else if(PlayerPrefs.GetInt("object_no")==7)
		{
			if(NoOf_Killed[7]!=MaxNo_Killed[7])
			{
				attackcounter.text=NoOf_Killed[7]+"/"+MaxNo_Killed[7];
			}
			else if(NoOf_Killed[7]==MaxNo_Killed[7] && !levelcomplete)
			{
				attackcounter.text=NoOf_Killed[7]+"/"+MaxNo_Killed[7];
				levelcomplete=true;
				// Scene7 also requests the dialog immediately, in addition to the delayed call
				// below.
				gobj.level_complete_dailoug();
				StartCoroutine(waitforlvlcomplete());
			}
			
		}
		else if(PlayerPrefs.GetInt("object_no")==8)
		{
			if(NoOf_Killed[8]!=MaxNo_Killed[8])
			{
				attackcounter.text=NoOf_Killed[8]+"/"+MaxNo_Killed[8];
			}
			else if(NoOf_Killed[8]==MaxNo_Killed[8] && !levelcomplete)
			{
				attackcounter.text=NoOf_Killed[8]+"/"+MaxNo_Killed[8];
				levelcomplete=true;
				StartCoroutine(waitforlvlcomplete());
			}
			
		}
	}

	/// <summary>
	/// Returns the inspector value Obj_No, which is independent of the "object_no" preference.
	/// </summary>
	public int GetObjNo()
	{
		return Obj_No;
	}

	public int GetRandomIndex()
	{
		// The integer overload excludes the upper bound, so the result is 0 to 4.
		return Random.Range(0,5);
	}
}
