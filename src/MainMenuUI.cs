/*
 * Button handlers for the menu: one loads scene 2 and the other opens a store URL.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenuUI : MonoBehaviour
{
	public void OnStartGame()
	{
		Application.LoadLevel(2);
	}

	public void OnRateApp()
	{
		Application.OpenURL("market://details?id=com.quanero.motocross");
	}
}
