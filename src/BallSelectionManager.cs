/*
 * Drives a five-ball selection screen. The shown ball number (1 to 5) is kept in a static field,
 * and each step left or right decides which buttons, cost label, material and name to show from a
 * per-ball lock string saved in PlayerPrefs. A ball is unlocked by writing '1' at its index in
 * that string: by paying its coin cost, by counting down its own rewarded-video counter, or
 * through the connect callback. After each unlock the string is saved again and the screen is
 * refreshed through CheckBallCount. Awake must seed the lock string before Start reads it.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class BallSelectionManager : MonoBehaviour {
	public static BallSelectionManager Instance;

		/// <summary>
		/// The shown ball, 1-based. Names, materials and lock flags use PlayerNumber-1. Costs and
		/// video keys use PlayerNumber-2, because those arrays only cover balls 2 to 5.
		/// </summary>
		public static int PlayerNumber;

		public Image Btn_Next;
		public Image Btn_Prev;
		public GameObject my_playerBall;
		public GameObject Effect;		
		public GameObject Btn_Buy;
		public GameObject Btn_3Video;
		public GameObject Btn_5Video;
		public GameObject Btn_7Video;
		public GameObject Btn_10Video;

	public Material[] mat_Ball;

		public Image NextToGamePlay_Btn;

		public Text BallName;
		/// <summary>
		/// Five names indexed by PlayerNumber-1. The bounds in NextBall and PrevBall keep the index
		/// within them.
		/// </summary>
		private string[] BallNames = { "Tango", "Magneto", "Velventine", "Galaxia", "Nova"};	
		/// <summary>
		/// Costs for balls 2 to 5 only: BallCost[0] belongs to ball 2, so ball 4 reads BallCost[2].
		/// </summary>
		public int[] BallCost;
		
		public static int unlockedBalls = 0;
		public static string videosKey_three = "videosWatchedThree";
		public static string videosKey_five = "videosWatchedF";
		public static string videosKey_seven = "videosWatchedS";
		public static string videosKey_ten = "videosWatchedT";
		/// <summary>
		/// Remaining-video counters for balls 2 to 5 in order, seeded to 3, 5, 7 and 10 by
		/// CheckUpgradeVideoHashKey.
		/// </summary>
		public static string[] videosKey = { "VideoForUpgrade1", "VideoForUpgrade2", "VideoForUpgrade3", "VideoForUpgrade4" }; 

		public static int selectedVideoSecBall = 0;
		public static int selectedVideoThirdBall = 0;
		public static int selectedVideoFourthBall = 0;
		public static int selectedVideoFifthBall = 0;

		/// <summary>
		/// Working copy of the saved lock string, one char per ball. A change only persists once it
		/// is written back with new string(TempBall).
		/// </summary>
		public char[] TempBall; 				// '0' for Not Unlocked and '1' for Unlocked (By default Playwe one Ball is unlocked)
		public GameObject ShareFbPopup;

		
		public bool Is_OnlyOnce = false;

		/// <summary>
		/// Index i shows the counter stored under videosKey[i], which belongs to ball i+2.
		/// </summary>
		public Text[] Text_UpgradeVideoCount;	//{Three,Five,Seven,Ten}
	// Use this for initialization
	void Awake()
	{
		Instance = this;

		// Seeds "10000" on first run: five flags with only the first ball unlocked. Each later
		// unlock rewrites the whole string.
		if(!PlayerPrefs.HasKey(StaticVariables.TotalUnlocked_Balls))
		PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls,"10000");
	}
	void Start () {
		iTween.ScaleFrom (my_playerBall, iTween.Hash ("x", 1, "y", 1, "z", 1, "time", 0.01f, "easeType", iTween.EaseType.spring));
				
		// This relies on Awake's seeding, so the array always has one char per ball.
		TempBall = PlayerPrefs.GetString (StaticVariables.TotalUnlocked_Balls).ToCharArray();

		// Each start shows the first ball, which the default string leaves unlocked, so the
		// previous button is hidden.
		PlayerNumber = 1;
		BallName.text= BallNames[PlayerNumber-1];
		
		Btn_Prev.gameObject.SetActive(false);
			
		ShareFbPopup.SetActive(false);
		// Seeds any missing video counters before a label or a watch method reads them.
		CheckUpgradeVideoHashKey ();
	}

	public void NextBall()
	{	
		// The upper bound 5 matches the five names and lock flags.
		if(PlayerNumber<5)
		{	
			PlayerNumber++;
			
			// CheckBallCount runs first, so button visibility, material and name match the new
			// ball before the cost label and video counts are refreshed.
			CheckBallCount(PlayerNumber);
			
			CheckForVideoAvailablity ();
			ShowEffect();
		}
	}
	
	public void PrevBall()
	{
		if(PlayerNumber>1)
		{
			PlayerNumber--;
			
			CheckBallCount(PlayerNumber);
			CheckForVideoAvailablity ();
			ShowEffect();
		}
	}
	
	public void CheckBallLocks() // for all balls
	{
		Debug.Log("check chesukundi");
		// Re-reads the saved string, so unlocks saved by the other methods are picked up.
		TempBall = PlayerPrefs.GetString (StaticVariables.TotalUnlocked_Balls).ToCharArray();
		for(int i=0;i<TempBall.Length;i++)
		{
			// Every unlocked flag sets the same buttons, so the result only depends on whether any
			// '1' exists. With the default string, the first ball alone triggers it.
			if(TempBall[i]=='1')
			{
			NextToGamePlay_Btn.gameObject.SetActive(true);
			Btn_3Video.gameObject.SetActive(false);
			Btn_5Video.gameObject.SetActive(false);
			Btn_7Video.gameObject.SetActive(false);
			Btn_10Video.gameObject.SetActive(false);
			Btn_Buy.gameObject.SetActive(false);
				Debug.Log("unlocked");
			}
		}
	}
	
	public void ShowEffect()
	{
		
		GameObject effectClone = Instantiate (Effect) as GameObject;
		// Places the effect 1.2 units below the ball and 8 units toward -z from it.
		effectClone.transform.position = new Vector3 (my_playerBall.transform.position.x, my_playerBall.transform.position.y - 1.2f, my_playerBall.transform.position.z - 8);
		
		// Grows the ball from zero to its current scale over half a second with a spring ease.
		iTween.ScaleFrom (my_playerBall, iTween.Hash ("x", 0, "y", 0, "z", 0, "time", 0.5f, "easeType", iTween.EaseType.spring));		
		
	}		
	/// <summary>
	/// For a locked ball, shows the buy button plus the video button for that ball: ball 2 gets the
	/// 3-video button, 3 the 5, 4 the 7 and 5 the 10.
	/// </summary>
	public void CheckBallCount(int PlayerNumber)
	{
		
		// For an unlocked ball only the play button remains; all video and buy buttons are hidden.
		if(TempBall[PlayerNumber-1]=='1')
		{
			NextToGamePlay_Btn.gameObject.SetActive(true);
			Btn_3Video.gameObject.SetActive(false);
			Btn_5Video.gameObject.SetActive(false);
			Btn_7Video.gameObject.SetActive(false);
			Btn_10Video.gameObject.SetActive(false);
			Btn_Buy.gameObject.SetActive(false);
			
		} 
		else if(PlayerNumber==2)
		{
			NextToGamePlay_Btn.gameObject.SetActive(false);
			Btn_3Video.gameObject.SetActive(true);
			Btn_5Video.gameObject.SetActive(false);
			Btn_7Video.gameObject.SetActive(false);
			Btn_10Video.gameObject.SetActive(false);
			Btn_Buy.gameObject.SetActive(true);
			
		}
		else if(PlayerNumber==3)
		{
			NextToGamePlay_Btn.gameObject.SetActive(false);
			Btn_3Video.gameObject.SetActive(false);
			Btn_5Video.gameObject.SetActive(true);
			Btn_7Video.gameObject.SetActive(false);
			Btn_10Video.gameObject.SetActive(false);
			Btn_Buy.gameObject.SetActive(true);
			
		}else if(PlayerNumber==4)
		{
			NextToGamePlay_Btn.gameObject.SetActive(false);
			Btn_3Video.gameObject.SetActive(false);
			Btn_5Video.gameObject.SetActive(false);
			Btn_7Video.gameObject.SetActive(true);
			Btn_10Video.gameObject.SetActive(false);
			Btn_Buy.gameObject.SetActive(true);
			
		}else if(PlayerNumber==5)
		{
			NextToGamePlay_Btn.gameObject.SetActive(false);
			Btn_3Video.gameObject.SetActive(false);
			Btn_5Video.gameObject.SetActive(false);
			Btn_7Video.gameObject.SetActive(false);
			Btn_10Video.gameObject.SetActive(true);
			Btn_Buy.gameObject.SetActive(true);
			
		}
		
		// Next is hidden on the last ball and prev on the first, so the buttons cannot step past
		// either end.
		if (PlayerNumber == 5) 
		{
			Btn_Next.gameObject.SetActive(false);
		} 
		else 
		{
			
			Btn_Next.gameObject.SetActive(true);
		}	
		
		if(PlayerNumber == 1)
		{
			Btn_Prev.gameObject.SetActive(false);
		}
		else if(PlayerNumber > 1)
		{
			
			Btn_Prev.gameObject.SetActive(true);
			
		}
		SetBallDetails (PlayerNumber);
	}
	public void SetBallDetails(int PlayerNumber)
	{
		// Both use the zero-based index; for example, ball 3 gets mat_Ball[2] and the name
		// "Velventine".
		Balls_Mat_Enable (PlayerNumber-1);

		BallName.text=BallNames[PlayerNumber-1];
	}

	/// <summary>
	/// While Is_OnlyOnce is true this re-schedules itself every 0.5 seconds through Invoke. Once it
	/// is false, the call does nothing and the cycle stops.
	/// </summary>
	public void CheckFConnect()
	{
		
		if (!Is_OnlyOnce)
		{}
		else
		{
			Invoke("CheckFConnect",0.5f);
		}
	}

	public void OnBFBConnectSuccess() 
	{
		 // Unlocks whichever ball is currently shown, then saves the string and refreshes the
		 // buttons.
		 TempBall[PlayerNumber-1] ='1';
			PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls,new string(TempBall));

			PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls,new string(TempBall));
			CheckBallCount(PlayerNumber);
	}	
	
	
	public void CheckBallBuy() 
	{
		// Skips a ball that is already unlocked, so a repeated press cannot charge twice.
		if(TempBall[PlayerNumber-1]!='1')
		{			
			// For example, ball 3 costing BallCost[1] = 500 with 800 coins leaves 300 and unlocks
			// the ball.
			if (BallCost [PlayerNumber-2] <= PlayerPrefs.GetInt (StaticVariables.TotalCoins)) 
			{
				
				PlayerPrefs.SetInt (StaticVariables.TotalCoins, PlayerPrefs.GetInt (StaticVariables.TotalCoins) - BallCost [PlayerNumber-2]);
				
				TempBall[PlayerNumber-1] ='1';
				PlayerPrefs.SetString(StaticVariables.TotalUnlocked_Balls,new string(TempBall));
				CheckBallCount(PlayerNumber);
			} 
			else 
			{
				// When coins are short, sets the flag that the store was opened from ball
				// selection, then opens the store.
				print(" Less Money Show Packs Here");
				MenuManager.Is_BalSelPage=true;
				MenuManager.Instance.StorePopUp_Come();
			}
		}
	}

	void CheckForVideoAvailablity()
	{

		SetVideoCount ();
		SetBallCost ();
	}
		/// <summary>
		/// Writes the shown ball's cost to the buy button's child Text, if it has one. For ball 1
		/// no branch matches and the label stays unchanged.
		/// </summary>
		void SetBallCost()
	{
		if (PlayerNumber == 2)
		{
				if (Btn_Buy.GetComponentInChildren<Text>())
							Btn_Buy.GetComponentInChildren<Text>().text = "Cost: " + BallCost[0];
		} 
		else if (PlayerNumber == 3)
		{
				if (Btn_Buy.GetComponentInChildren<Text>())
							Btn_Buy.GetComponentInChildren<Text>().text = "Cost: " + BallCost[1];
		} 
		else if (PlayerNumber == 4) 
		{
				if (Btn_Buy.GetComponentInChildren<Text>())
							Btn_Buy.GetComponentInChildren<Text>().text = "Cost: " + BallCost[2];
		} 
		else if (PlayerNumber == 5) 
		{
				if (Btn_Buy.GetComponentInChildren<Text>())
							Btn_Buy.GetComponentInChildren<Text>().text = "Cost: " + BallCost[3];
		} 
	}
		public void WatchVideoSecBall(int selectedVideoSecBall) 
		{			
				watchSuccessSecBall ();
		}
		/// <summary>
		/// Counts down videosKey[0] (3 if missing) and unlocks the currently shown ball once the
		/// count reaches zero. It returns the remaining count as a string; for example, 1 left
		/// becomes 0 and TempBall[PlayerNumber-1] turns '1'.
		/// </summary>
		public string watchSuccessSecBall()
		{
				Debug.Log ("watchSuccessSecBall::");
				int VideosTowatch = PlayerPrefs.GetInt (videosKey[0], 3);
				VideosTowatch -= 1;
				PlayerPrefs.SetInt (videosKey[0], VideosTowatch);
		
				SetVideoCount ();
				Debug.Log ("Videos To watch:: " + PlayerPrefs.GetInt (videosKey_three, 3));
			
				if (PlayerPrefs.GetInt (videosKey[0], 3) <= 0) {
										TempBall [PlayerNumber-1] = '1';
										
										
										PlayerPrefs.SetString (StaticVariables.TotalUnlocked_Balls, new string (TempBall));
										CheckBallCount (PlayerNumber);
								} 

				return "" + PlayerPrefs.GetInt (videosKey[0], 5);
		}
	
	public void WatchVideoThirdBall(int selectedVideoThirdBall) 
	{			
		watchSuccessThirdBall ();
	}
	/// <summary>
	/// Same countdown for videosKey[1], starting from 5.
	/// </summary>
	public string watchSuccessThirdBall()
	{
		Debug.Log ("watchSuccessThirdBall::");
		int VideosTowatch = PlayerPrefs.GetInt (videosKey[1], 5);
		VideosTowatch -= 1;
		PlayerPrefs.SetInt (videosKey[1], VideosTowatch);
		
		SetVideoCount ();
		Debug.Log ("Videos To watch:: " + PlayerPrefs.GetInt (videosKey_five, 5));
		
		if (PlayerPrefs.GetInt (videosKey[1], 3) <= 0)
        {
			TempBall [PlayerNumber-1] = '1';
			
			
			PlayerPrefs.SetString (StaticVariables.TotalUnlocked_Balls, new string (TempBall));
			CheckBallCount (PlayerNumber);
		} 
		
		return "" + PlayerPrefs.GetInt (videosKey[1],3);
	}		
	

	public void WatchVideoFourthBall(int selectedVideoFourthBall) 
	{			
		watchSuccessFourthBall ();
	}
	/// <summary>
	/// Same countdown for videosKey[2], starting from 7.
	/// </summary>
	public string watchSuccessFourthBall()
	{
		Debug.Log ("watchSuccessFourthBall::");
		int VideosTowatch = PlayerPrefs.GetInt (videosKey[2], 7);
		VideosTowatch -= 1;
		PlayerPrefs.SetInt (videosKey[2], VideosTowatch);
		
		SetVideoCount ();
		Debug.Log ("Videos To watch:: " + PlayerPrefs.GetInt (videosKey_seven, 7));
		
		if (PlayerPrefs.GetInt (videosKey[2], 7) <= 0)
        {
			TempBall [PlayerNumber-1] = '1';
			
			
			PlayerPrefs.SetString (StaticVariables.TotalUnlocked_Balls, new string (TempBall));
			CheckBallCount (PlayerNumber);
		} 
		
		return "" + PlayerPrefs.GetInt (videosKey[2],7);
	}	



	public void WatchVideoFifthBall(int selectedVideoFifthBall) 
	{			
		watchSuccessFifthBall ();
	}
	/// <summary>
	/// Same countdown for videosKey[3], starting from 10.
	/// </summary>
	public string watchSuccessFifthBall()
	{
		Debug.Log ("watchSuccessFifthBall::");
		int VideosTowatch = PlayerPrefs.GetInt (videosKey[3], 10);
		VideosTowatch -= 1;
		PlayerPrefs.SetInt (videosKey[3], VideosTowatch);
		
		SetVideoCount ();
		Debug.Log ("Videos To watch:: " + PlayerPrefs.GetInt (videosKey[3], 10));
		
		if (PlayerPrefs.GetInt (videosKey[3], 10) <= 0)
        {
			TempBall [PlayerNumber-1] = '1';
			
			
			PlayerPrefs.SetString (StaticVariables.TotalUnlocked_Balls, new string (TempBall));
			CheckBallCount (PlayerNumber);
		} 
		
		return "" + PlayerPrefs.GetInt (videosKey[3],10);
	}		
	
	
	public void Balls_Mat_Enable(int myMat)

	{
                // myMat must be a valid index into mat_Ball; SetBallDetails passes 0 to 4.
                my_playerBall.GetComponent<Renderer>().material = mat_Ball[myMat];
	}
    public void ChangeBallTexs()
    {
        Balls_Mat_Enable(0);
    }

    public void NextButtonPressedAtBallSelect()
    {        
        // HIDE ANY BANNER ADS WE HAVE VISIBLE
        AdMobAndroid.destroyBanner();
		// Copies the 1-based ball number for the game scene, and sets the scene name before the
		// loading page is requested.
		StaticVariables.my_ballSelected = PlayerNumber;		// For Selecting Ball at game Scene

			Debug.Log ("selected ball ::" + (StaticVariables.my_ballSelected) );
            StaticVariables.LoadScene = "TrailGame";
            MenuManager.Instance.LoadLoadingPageTo_Game();
            StaticVariables.Is_LoadedFromMenu = true;        
    }
        
		public void CloseSharePopup()
		{
				ShareFbPopup.SetActive (false);		
		}

		public void ShareBtnPressedAtFb()
		{
				// Adds 500 coins, shows the new total in the menu, and saves it through
				// GameManager.SaveScore.
				GameManager.COINSSCORE += 500;
				Debug.Log ("sharedCOINS::" + GameManager.COINSSCORE);
          
				MenuManager.Instance.CoinsText.text = string.Empty + GameManager.COINSSCORE;

        GameManager.SaveScore ();
				ShareFbPopup.SetActive (false);
		}

	 	private void CheckUpgradeVideoHashKey()
		{		

				// Only missing keys are seeded, so a partly watched count survives restarts.
				if (!PlayerPrefs.HasKey (videosKey [0]))
						PlayerPrefs.SetInt (videosKey[0], 3);
				if (!PlayerPrefs.HasKey (videosKey [1]))
						PlayerPrefs.SetInt (videosKey[1], 5);
				if (!PlayerPrefs.HasKey (videosKey [2]))
						PlayerPrefs.SetInt (videosKey[2], 7);
				if (!PlayerPrefs.HasKey (videosKey [3]))
						PlayerPrefs.SetInt (videosKey[3], 10);

				SetVideoCount ();
		} 
		
		public void SetVideoCount()
		{
			// A label is only updated while its count is above zero. At zero it keeps its last
			// text, and the unlock path has already hidden the video button through
			// CheckBallCount.
			if (PlayerPrefs.GetInt (videosKey [0]) > 0) {
					Text_UpgradeVideoCount [0].text = "Watch " + (PlayerPrefs.GetInt (videosKey [0])) + " Videos \n to Unlock Ball";
		
				}
			if (PlayerPrefs.GetInt (videosKey [1]) > 0) {
					Text_UpgradeVideoCount [1].text = "Watch " + (PlayerPrefs.GetInt (videosKey [1])) + " Videos \n to Unlock Ball";
		
				}
			if (PlayerPrefs.GetInt (videosKey [2]) > 0) {
					Text_UpgradeVideoCount [2].text = "Watch " + (PlayerPrefs.GetInt (videosKey [2])) + " Videos \n to Unlock Ball";
		
				}
			if (PlayerPrefs.GetInt (videosKey [3]) > 0) {
					Text_UpgradeVideoCount [3].text = "Watch " + (PlayerPrefs.GetInt (videosKey [3])) + " Videos \n to Unlock Ball";
		
				}
		}
	 	
	
		/// <summary>
		/// Picks the counter from the shown ball, videosKey[PlayerNumber-2], so it only suits balls
		/// 2 to 5. GetInt without a default returns 0 for a missing key, which is why the seeding
		/// in Start matters. For example, ball 4 at 7 drops to 6 and its label reads "Watch 6
		/// Videos".
		/// </summary>
		public string WatchSuccess()
		{
				print ("PlayerCount  :" + (PlayerNumber-2));
				int VideosTowatch = PlayerPrefs.GetInt (videosKey [PlayerNumber-2]);
				VideosTowatch -= 1;
				PlayerPrefs.SetInt (videosKey [PlayerNumber-2], VideosTowatch);
				SetVideoCount ();
				Debug.Log ("Videos To watch:: " + PlayerPrefs.GetInt (videosKey [PlayerNumber-2]));
			
				if (PlayerPrefs.GetInt (videosKey [PlayerNumber-2]) <= 0) {
						TempBall [PlayerNumber - 1] = '1';
			
			
			
						PlayerPrefs.SetString (StaticVariables.TotalUnlocked_Balls, new string (TempBall));
						PlayerPrefs.SetInt ("StaticVariables.my_ballSelected", PlayerNumber);
						CheckBallCount (PlayerNumber);

				} 
		
				return "" + PlayerPrefs.GetInt (videosKey [PlayerNumber-2]);
		}
}
