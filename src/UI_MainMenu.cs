/*
 * Holds the five main menu sub-panels. setMenu hides all five, then shows this menu root and the
 * one panel matching the type. Types without a panel, such as GAME_PLAY, leave everything as it
 * was.
 */
using UnityEngine;

public class UI_MainMenu : MonoBehaviour
{
	public UIWidget UI_Home;
	public UIWidget UI_Levels;
	public UIWidget UI_GameOver;
	public UIWidget UI_GameWin;
	public UIWidget UI_Pause;
	
	public void setMenu(UIManager.UIType type)
	{
		switch(type)
		{
			case UIManager.UIType.MAIN_MENU_HOME:
				resetAllMenus();
				setMenuWithAnimation(UI_Home);
				break;
			case UIManager.UIType.MAIN_MENU_LEVELS:
				resetAllMenus();
				setMenuWithAnimation(UI_Levels);
				break;
			case UIManager.UIType.MAIN_MENU_PAUSE:
				resetAllMenus();
				setMenuWithAnimation(UI_Pause);
				break;
			case UIManager.UIType.MAIN_MENU_GAME_OVER:
				resetAllMenus();
				setMenuWithAnimation(UI_GameOver);
				break;
			case UIManager.UIType.MAIN_MENU_GAME_WIN:
				resetAllMenus();
				setMenuWithAnimation(UI_GameWin);
				break;
			default:
				
				break;
			
		}
	}
	
	void resetAllMenus()
	{
		NGUITools.SetActiveSelf(UI_Home.gameObject,false);
		NGUITools.SetActiveSelf(UI_Pause.gameObject,false);
		NGUITools.SetActiveSelf(UI_Levels.gameObject,false);
		NGUITools.SetActiveSelf(UI_GameOver.gameObject,false);
		NGUITools.SetActiveSelf(UI_GameWin.gameObject,false);
	}
	
	/// <summary>
	/// Only activates the root and the chosen panel; no animation is started here.
	/// </summary>
	void setMenuWithAnimation(UIWidget newMenu)
	{
		NGUITools.SetActiveSelf(gameObject,true);
		NGUITools.SetActiveSelf(newMenu.gameObject,true);
	}
	 
	
}
