/*
 * Scene-persistent singleton that switches between the gameplay panel and the main menu panel.
 * setUI turns the other panel off, sets the chosen one to the active flag, hands menu types to the
 * main menu so it shows the right sub-panel, and records the type in currentUI. Start hides both
 * panels and opens the home menu.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
	public enum UIType {NONE,GAME_PLAY,MAIN_MENU_HOME,MAIN_MENU_LEVELS,MAIN_MENU_PAUSE,MAIN_MENU_GAME_OVER,MAIN_MENU_GAME_WIN}
	public UIType currentUI = UIType.NONE;
	
	public UI_GamePlay uiGamePlay;
	public UI_MainMenu uiManinMenu;
	
	void Start()
	{
		resetAllUIs();
		setUI(UIType.MAIN_MENU_HOME,true);
	}
	
	public void resetAllUIs()
	{
		NGUITools.SetActiveSelf(uiGamePlay.gameObject,false);
		NGUITools.SetActiveSelf(uiManinMenu.gameObject,false);
	}
	
	private static UIManager mInstance= null;

     /// <summary>
     /// Reports whether an instance is already set, without creating one as Instance would.
     /// </summary>
     public static bool isActive
     {
         get
         {
             return mInstance != null;
         }
     }
     
     /// <summary>
     /// Uses the field if it is set; otherwise it finds a UIManager in the scene, and failing that
     /// creates a new GameObject holding one that survives scene loads.
     /// </summary>
     public static UIManager Instance
     {
         get
         {
             if(mInstance == null)
             {
                 mInstance = FindObjectOfType(typeof(UIManager)) as UIManager;

                 if (mInstance == null)
                 {
                     GameObject go = new GameObject("UIManager");
                     DontDestroyOnLoad(go);
                     mInstance = go.AddComponent<UIManager>();
                 }
             }

             return mInstance;
         }
     }
	
	/// <summary>
	/// The first instance to wake keeps the slot and persists; any later one destroys its own
	/// GameObject.
	/// </summary>
	void Awake()
     {
         if (mInstance == null || mInstance == this)
         {
             mInstance = this;
             DontDestroyOnLoad(gameObject);
         }
         else
         {
             Destroy(gameObject);
         }
     }
     
     public void setUI(UIType type,bool active)
	{
		
		switch(type)
		{
			case UIType.GAME_PLAY:
				NGUITools.SetActiveSelf(uiManinMenu.gameObject,false);
				NGUITools.SetActiveSelf(uiGamePlay.gameObject,active);
				// Gives the gameplay panel a brief scale punch over 0.4 seconds each time it is
				// shown.
				iTween.PunchScale(uiGamePlay.gameObject,new Vector3(1.005f,1.005f,1.005f),0.4f);
				break;
			case UIType.MAIN_MENU_HOME:
				NGUITools.SetActiveSelf(uiGamePlay.gameObject,false);
				NGUITools.SetActiveSelf(uiManinMenu.gameObject,active);
				uiManinMenu.setMenu(UIType.MAIN_MENU_HOME);
				break;
			case UIType.MAIN_MENU_PAUSE:
				NGUITools.SetActiveSelf(uiGamePlay.gameObject,false);
				NGUITools.SetActiveSelf(uiManinMenu.gameObject,active);
				uiManinMenu.setMenu(UIType.MAIN_MENU_PAUSE);
				break;
			case UIType.MAIN_MENU_LEVELS:
				NGUITools.SetActiveSelf(uiGamePlay.gameObject,false);
				NGUITools.SetActiveSelf(uiManinMenu.gameObject,active);
				uiManinMenu.setMenu(UIType.MAIN_MENU_LEVELS);
				break;
			case UIType.MAIN_MENU_GAME_OVER:
				NGUITools.SetActiveSelf(uiGamePlay.gameObject,false);
				NGUITools.SetActiveSelf(uiManinMenu.gameObject,active);
				uiManinMenu.setMenu(UIType.MAIN_MENU_GAME_OVER);
				break;
			case UIType.MAIN_MENU_GAME_WIN:
				NGUITools.SetActiveSelf(uiGamePlay.gameObject,false);
				NGUITools.SetActiveSelf(uiManinMenu.gameObject,active);
				uiManinMenu.setMenu(UIType.MAIN_MENU_GAME_WIN);
				break;
			default:
				
				break;
			
		}
		
		// This is set for every type, including NONE, which changes no panels.
		currentUI = type;
	}
}
