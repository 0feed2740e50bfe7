/*
 * Builds the level-select grid. Start gathers each child of Levelsobj, labels it from its name and
 * collects its Lock child, stores an unlocked-level count of 1 if none is saved, and then calls
 * CheckLocksLevels. CheckLocksLevels hides locks for unlocked levels and then calls HighLight,
 * which scrolls the grid to the row of the highest unlocked level. GotoCarSelection accepts only
 * unlocked levels, writes the choice to StaticVariables.my_levelSelected and opens ball selection.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionManager : MonoBehaviour
{
	public static LevelSelectionManager Instance;
	public GameObject Levelsobj;
	/// <summary>
	/// Both lists fill in child order; a Lockobj index lines up with the level at the same position
	/// only if every level has a Lock child.
	/// </summary>
	public List<GameObject> Allevels;
	public List<GameObject> Lockobj;

	int LevelNo=1;
	public static int lvlNumber;
	/// <summary>
	/// Read once in Start, and only HighLight uses it; CheckLocksLevels reads PlayerPrefs directly.
	/// </summary>
	public static int UnlockedLvlNumbr;
	
	private void Awake()
	{
		Instance = this;
	}
	private void Start()
	{
		foreach (Transform level in Levelsobj.transform)
		{
			Allevels.Add(level.gameObject);

			if(level.transform.FindChild("Levelnumber") &&  level.transform.FindChild("Levelnumber").GetComponentInChildren<Text>())
			{
				// Substring(5) drops the first five characters of the child's name, so "Level7"
				// becomes "Level 7". A name shorter than five characters throws.
				level.transform.FindChild("Levelnumber").GetComponentInChildren<Text>().text = "Level "+ level.name.Substring(5);
			}

			if(level.transform.FindChild("Lock"))
			{
				Lockobj.Add(level.transform.FindChild("Lock").gameObject);
			}
		}
		
		// Storing 1 on a fresh install leaves the first level open.
		if( !PlayerPrefs.HasKey(StaticVariables.prefs_Lvls) )
		{
			PlayerPrefs.SetInt(StaticVariables.prefs_Lvls,1);
		}

		UnlockedLvlNumbr = PlayerPrefs.GetInt(StaticVariables.prefs_Lvls);
		CheckLocksLevels();
	}
	public void CheckLocksLevels()
	{
		for (int i = 0; i < Lockobj.Count; i++)
		{
			// With 4 levels unlocked, locks 0 to 3 are hidden and every later lock is shown.
			if (i <= PlayerPrefs.GetInt(StaticVariables.prefs_Lvls) - 1)
			{

				Lockobj[i].gameObject.SetActive(false);
			}
			else
			{

				Lockobj[i].gameObject.SetActive(true);
			}
		}
		print("Unlocklvls "+PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));
		HighLight();
	}
	public void GotoCarSelection(int LevelNo)
	{
		// A locked level number is ignored without any feedback.
		if (LevelNo <= PlayerPrefs.GetInt(StaticVariables.prefs_Lvls))
		{
			StaticVariables.my_levelSelected = LevelNo;
			MenuManager.Instance.BallSelect_Come();
			Debug.Log("selected level::" + StaticVariables.my_levelSelected);
		}
	}
	public void HighLight()
	{


		// Scrolls only while the level-select page is open.
		if (MenuManager.Is_LevelSelPage)
		{
			//if level unlocked is in between1-3
			if (UnlockedLvlNumbr <= 3)
			{
				// Rows hold three levels, and each band moves the grid about 950 local units
				// further up. For example, 5 unlocked lands at -1960. A count of 24 matches the
				// 22-to-24 band first, so only 25 and above reach -8620.
				iTween.MoveTo(Levelsobj.gameObject, iTween.Hash("x", 0, "y", -1020, "time", 1f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.linear));

			}
			//4th to 6th lvl
			else if (UnlockedLvlNumbr >= 4 && UnlockedLvlNumbr <= 6)
			{

				iTween.MoveTo(Levelsobj.gameObject, iTween.Hash("x", 0, "y", -1960, "time", 1f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.linear));
			}
			//7th to 9th
			else if (UnlockedLvlNumbr >= 7 && UnlockedLvlNumbr <= 9)
			{
				iTween.MoveTo(Levelsobj.gameObject, iTween.Hash("x", 0, "y", -2920, "time", 1f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.linear));
			}
			//10th to 12
			else if (UnlockedLvlNumbr >= 10 && UnlockedLvlNumbr <= 12)
			{

				iTween.MoveTo(Levelsobj.gameObject, iTween.Hash("x", 0, "y", -3870, "time", 1f, "islocal", true, "delay", 0.2f, "easetype", iTween.EaseType.linear));
			}
			//13th to 15
			else if (UnlockedLvlNumbr >= 13 && UnlockedLvlNumbr <= 15)
			{

				iTween.MoveTo(Levelsobj.gameObject, iTween.Hash("x", 0, "y", -4820, "time", 1f, "islocal", true, "delay", 0.21f, "easetype", iTween.EaseType.linear));
			}
			//16th to 18
			else if (UnlockedLvlNumbr >= 16 && UnlockedLvlNumbr <= 18) {
				iTween.MoveTo(Levelsobj.gameObject, iTween.Hash("x", 0, "y", -5770, "time", 1f, "islocal", true, "delay", 0.21f, "easetype", iTween.EaseType.linear));
			}
			//19th to 21
			else if (UnlockedLvlNumbr >= 19 && UnlockedLvlNumbr <= 21)
			{

				iTween.MoveTo(Levelsobj.gameObject, iTween.Hash("x", 0, "y", -6720, "time", 1f, "islocal", true, "delay", 0.21f, "easetype", iTween.EaseType.linear));
			}
			//22 to 24
			else if (UnlockedLvlNumbr >= 22 && UnlockedLvlNumbr <= 24)
			{

				iTween.MoveTo(Levelsobj.gameObject, iTween.Hash("x", 0, "y", -7670, "time", 1f, "islocal", true, "delay", 0.21f, "easetype", iTween.EaseType.linear));
			}
			//above 24
			else if (UnlockedLvlNumbr >= 24)
			{

				iTween.MoveTo(Levelsobj.gameObject, iTween.Hash("x", 0, "y", -8620, "time", 1f, "islocal", true, "delay", 0.21f, "easetype", iTween.EaseType.linear));
			}
		}
	}
}
