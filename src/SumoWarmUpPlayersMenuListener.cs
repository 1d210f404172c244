/*
 * Stages a pre-match warm-up in which the two fighters bow before control passes to the match.
 * Start finds the tagged fighters and the main camera, hides the header menu, places the fighters
 * face to face, shows player 1's name and starts player 1's bow. It then defers WarmupPlayer2
 * through Invoke. WarmupPlayer2 shows player 2's label, starts player 2's bow and schedules
 * StartGame four seconds later. StartGame starts story mode or the fight menu, resets the camera
 * to match settings and destroys the menu and both warm-up fighters.
 */
using UnityEngine;
using UnityEngine.UI;

public class SumoWarmUpPlayersMenuListener : MonoBehaviour {
    public GameObject player1;
    public GameObject player2;
    public Text SumoPlayer1Name;
    public Text Sumoplayer2Name;
	private Camera mainCamera;
    public static SumoWarmUpPlayersMenuListener Share;

  
    void Awake()
    {
        // Share holds the most recently awakened instance so other code can reach it statically.
        Share = this;
    }

    // Use this for initialization
    void Start () {
        // Objects tagged Player1, Player2 and MainCamera must already exist, since Start uses the
        // results with no null check.
        player1 = GameObject.FindGameObjectWithTag("Player1");
        player2 = GameObject.FindGameObjectWithTag("Player2");
        mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
        UFEBridgeScript.instance.HeaderMenu.SetActive(false);
        // Scale 4 at x = -3 and x = +3 (both at z = -7), turned by +90 and -90 degrees of yaw,
        // puts the fighters side by side and facing each other.
        player1.transform.localScale = Vector3.one*4 ;
        player1.transform.localPosition = new Vector3(-3f,0,-7f);
        player1.transform.localRotation = Quaternion.Euler(0, 90, 0);

        player2.transform.localScale = Vector3.one *4 ;
        player2.transform.localPosition = new Vector3(3f,0,-7f);
        player2.transform.localRotation = Quaternion.Euler(0, -90, 0);

        SumoPlayer1Name.text = GameConstants.getTempPlayerName(); 
		// A narrow 30 degree view from (0, 8, -30) frames the close-up, and StartGame later sets
		// 16 degrees and a near clip of 10 for the match.
		mainCamera.fieldOfView=30;
		mainCamera.nearClipPlane=0.01f;
		mainCamera.transform.localPosition = new Vector3 (0,8,-30);
        Animator anim = player1.GetComponent<Animator>();
        // An Animator is added when missing so Play has a component to call.
        if (anim == null)
        {
            anim = player1.AddComponent<Animator>();
        }
        anim.Play("Bow");
        // Invoke finds the method by name, so this string must match WarmupPlayer2 exactly if the
        // method is renamed.
        Invoke("WarmupPlayer2", 0.0f);
    }

	private void WarmupPlayer2()
    {
        // The parent of the name Text is the player 2 label panel, and it is switched on here.
        Sumoplayer2Name.gameObject.transform.parent.gameObject.SetActive(true);
        Sumoplayer2Name.text = UFEBridgeScript.instance.enemyName;
        Animator anim = player2.GetComponent<Animator>();
        if (anim == null)
        {
            anim = player2.AddComponent<Animator>();
        }
        anim.Play("Bow");
        // The four second delay gives player 2's bow time to play before the match begins.
        Invoke("StartGame", 4f);
    }
	
	// Update is called once per frame
	void Update () {

    }

    public void StartGame() {
        GameObject UI = GameObject.FindGameObjectWithTag("UI");
        if (UI != null)
        {
            AdConstants.currentState = AdConstants.States.OnPlaying;
            UI.GetComponent<AdManager>().ChangeState();
        }
        if (UFE.gameMode == GameMode.StoryMode)
        {
            UFE.StartStoryModeOpeningScreen();
        }
        else
        {
            UFEBridgeScript.instance.selectEnemy();
            UFEBridgeScript.instance.fightMenuCalled();
        }
		// Switches off the cut-scene camera script and sets the match field of view and clip plane
		// before this menu is torn down.
		mainCamera.GetComponent<CutSceneCamera> ().enabled = false;
		mainCamera.fieldOfView=16;
		mainCamera.nearClipPlane=10;
		// Unity's Destroy takes effect at the end of the frame, so the lines after destroying this
		// menu's root still run.
		Destroy (transform.root.gameObject);
        Destroy(player1);
        Destroy(player2);
        if (AdConstants.shouldBannerShowInMatch == 1)
        {
            UI.GetComponent<AdController>().HideBannerAd();
        }
    }

	/// <summary>
	/// Searches depth-first by exact name and returns the first match in child order, or null. For
	/// root &gt; Hips &gt; Spine, a search for "Spine" checks root, then Hips, then Spine.
	/// </summary>
	private Transform SearchHierarchyForBone(Transform current, string name)
	{
		if (current.name == name) return current;
		
		for (int i = 0; i < current.childCount; ++i)
		{
			Transform found = SearchHierarchyForBone(current.GetChild(i), name);
			if (found != null) return found;
		}
		return null;
	}

}
