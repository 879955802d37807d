/*
 * Shows one screen at a time: ShowGUI hides the current screen's whole tree, then activates the
 * new one.
 */
using UnityEngine;

public class GameGUIManager : MonoBehaviour {

	//当前显示的界面
	public GameObject CurrentGUI;

	//切换界面
	public void ShowGUI(GameObject gui)
	{
		CurrentGUI.SetActiveRecursively(false);
		CurrentGUI = gui;
		CurrentGUI.SetActiveRecursively(true);
	}
}
