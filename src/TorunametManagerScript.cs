/*
 * Keeps one instance that lasts across scenes, only in tournament play, and draws a random
 * opponent team when created. Awake destroys the object if tournament mode is off or an instance
 * already exists. Otherwise it stores itself, survives scene loads and picks the opponent.
 */
using System;
using UnityEngine;
using System.Collections;

public class TorunametManagerScript : MonoBehaviour
{
	private static TorunametManagerScript mInstance;

	public static TorunametManagerScript instance
	{ get {
			if(mInstance==null){Debug.Log("Instance is null");}
			return mInstance;}
	}
	public static int depthOfTournament = 3;
	public int tournamentProgressStatus=1;

	ArrayList arrayOfTeams;
	// Use this for initialization
	public void Awake()
	{
		if (ControllerScript.isTorunament) {

			if(mInstance == null) {
				mInstance = this;
				arrayOfTeams = new ArrayList();
				Debug.Log("DontDestroyOnLoad");
				DontDestroyOnLoad(gameObject);

				selectRandomTeamsForTournament();
			}else
			{
				Debug.Log("DESTROY");

				Destroy(this.gameObject);}
		}else{
			Destroy(this.gameObject);
		}
	}
	private void Start () {

	}
	void Update () {

	}
	public void selectRandomTeamsForTournament()
	{
		string[] teams = ControllerScript.getArrayOfTeams();

		// Integer Range excludes the upper bound, so the index runs from 0 to 8.
		int random = UnityEngine.Random.Range(0, 9);
		string code = teams[random];

		// A code already drawn or equal to team1 causes a recursive redraw. On success team2 gets
		// the index, not the code.
		if (!arrayOfTeams.Contains(code) && !code.Equals(ControllerScript.team1))
		{
			arrayOfTeams.Add(code);
			ControllerScript.team2 = random;
			Debug.Log(ControllerScript.team1+" VS "+ControllerScript.team2);
		}
		else{
			selectRandomTeamsForTournament();
		}
	}
}
