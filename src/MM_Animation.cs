/*
 * Drives the main menu's screen changes: each transition method slides one GAui panel out and
 * another in, and records the screen now shown in a status string. When Escape is released, Update
 * reads that string to choose the matching return-to-menu path, or quits from the menu. Start
 * brings in the main menu and enables raycasting on the canvas. Awake clears the animation
 * system's auto-animation flag.
 */
using UnityEngine;

public class MM_Animation : MonoBehaviour
{
	public Canvas m_Canvas;

	public GAui MainMenu;

	/// <summary>
	/// Holds the current screen key: "Menu", "Levelselection", "Shop", "Score", "Store", "Quest" or
	/// "setting". Update compares these exactly and case-sensitively, so a new screen needs both a
	/// setter and a matching case.
	/// </summary>
	private string status = "Menu";

	public GAui Store;

	public GAui Shop;

	public GAui Quest;

	public GAui LevelSelection;

	public GAui Score;

	public GAui Setting;

	public GAui QuestMedal;

	public GAui ShopMedal;

	public GAui ShopCash;

	public GameObject Fire;

	public GameObject Exit_window;

	private void Awake()
	{
		// The flag is cleared only when this component starts out enabled.
		if (base.enabled)
		{
			GUIAnimSystem.Instance.m_AutoAnimation = false;
		}
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			switch (this.status)
			{
			case "Menu":
				Android_Unity_Ads.m_Android_Unity_Ads.Quit();
				break;
			case "Levelselection":
				this.LevelSelectionToMenu();
				break;
			case "Shop":
				// Only the Shop path also calls MM_manager.ShoptoMenu on this GameObject before
				// animating. GetComponent returns null if that component is absent, which would
				// throw here.
				base.gameObject.GetComponent<MM_manager>().ShoptoMenu();
				this.ShopToMenu();
				break;
			case "Score":
				this.ScoreToMenu();
				// Fire is re-enabled on the Score, Store, Quest and setting paths, but not on the
				// Levelselection or Shop paths.
				this.Fire.SetActive(true);
				break;
			case "Store":
				this.StoreToMenu();
				this.Fire.SetActive(true);
				break;
			case "Quest":
				this.QuestToMenu();
				this.Fire.SetActive(true);
				break;
			case "setting":
				this.SettingToMenu();
				this.Fire.SetActive(true);
				break;
			}
		}
	}

	private void Start()
	{
		this.MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		GUIAnimSystem.Instance.SetGraphicRaycasterEnable(this.m_Canvas, true);
	}

	public void MenuToLevelSelection()
	{
		// Calls "buybanner" with argument 0 on the current Android activity and expects a string
		// back. These calls work only on an Android player.
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity").Call<string>("buybanner", 0);
		Debug.Log("dev---ChaPingShow()---21----" + Android_Unity_Ads.chaPing_id);
		MonoBehaviour.print("START");
		this.status = "Levelselection";
		this.MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.LevelSelection.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void LevelSelectionToMenu()
	{
		this.status = "Menu";
		this.MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.LevelSelection.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void MenuToShop()
	{
		Debug.Log("dev---ChaPingShow()---22----" + 1001);
		Debug.Log("1001");
		this.status = "Shop";
		this.MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Shop.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void MenuToScore()
	{
		Debug.Log("dev---ChaPingShow()---23----" + 1001);
		Debug.Log("1001");
		this.status = "Score";
		this.MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Score.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void MenuToStore()
	{
		this.status = "Store";
		this.MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Store.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void MenuToQuest()
	{
		Debug.Log("dev---ChaPingShow()---24----" + 1001);
		Debug.Log("1001");
		this.status = "Quest";
		this.MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Quest.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void MenuToSetting()
	{
		this.status = "setting";
		this.MainMenu.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Setting.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		Debug.Log("dev---ChaPingShow()---25----" + 1001);
		Debug.Log("1000");
	}

	public void ShopToMenu()
	{
		this.status = "Menu";
		this.MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Shop.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void StoreToMenu()
	{
		this.status = "Menu";
		this.MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Store.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	/// <summary>
	/// Status becomes "Store", so a later Escape runs StoreToMenu and returns to the main menu, not
	/// to the shop.
	/// </summary>
	public void ShopToStore()
	{
		this.status = "Store";
		this.Store.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Shop.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void QuestToMenu()
	{
		this.status = "Menu";
		this.MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Quest.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void ScoreToMenu()
	{
		this.status = "Menu";
		this.MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Score.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	public void SettingToMenu()
	{
		this.status = "Menu";
		this.MainMenu.MoveIn(GUIAnimSystem.eGUIMove.SelfAndChildren);
		this.Setting.MoveOut(GUIAnimSystem.eGUIMove.SelfAndChildren);
	}

	/// <summary>
	/// These three methods move in only the panel itself, not its children. They leave status
	/// unchanged, so Escape still acts on the screen underneath.
	/// </summary>
	public void QuestMedalA()
	{
		this.QuestMedal.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}

	public void ShopCashA()
	{
		this.ShopCash.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}

	public void ShopMedalA()
	{
		this.ShopMedal.MoveIn(GUIAnimSystem.eGUIMove.Self);
	}
}
