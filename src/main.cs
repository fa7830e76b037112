/*
 * Drives the gameplay scene's UI. Start resets the round state and restores the saved character
 * colour and best score, play switches panels by a command string, and change picks one of eight
 * colours. The static flags startPlay and isPaused are read by timer, and startPlay also keeps its
 * value across scene reloads, which decides whether a new scene starts playing at once.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class main : MonoBehaviour {

	public main again;
	public GameObject pauseBtn;
	public GameObject pausePanel;
	public GameObject controlPanel;
	public GameObject controller;
	public GameObject changePanel;
	public Text changeTxt;
	public Material playerColor;
	public Color[] player; 
	public GameObject[] Check;
	public Text highScore;
	public GameObject mainPanel;
	public bool once;
	public static bool isPaused;
	public onTriggerDestroy ScoreTrigger;
	// Use this for initialization
	void Start () {
		Monotization.LoadAds ();
		blackHoleGameplay.eaten = 0;
		isPaused = false;
		once = false;
		disall();
		// PlayerPrefs gives 0 when no colour was saved, so the first entries of Check and player
		// are the default; a saved index must fit both arrays.
		Check[PlayerPrefs.GetInt("characterColor")].SetActive(true);
		playerColor.color = player[PlayerPrefs.GetInt("characterColor")];
		highScore.text = "Best " + PlayerPrefs.GetFloat("highScore").ToString();
		// startPlay is cleared by menu and left set by retry, so a retried scene starts its round.
		if (startPlay)
			play("play");
	}
	
	// Update is called once per frame
	void Update () {
		// On Android the back button arrives as Escape, so it quits the app.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
			}
	}
	//Panel Function ======================================
	public void play(string f)
	{
		switch (f) {
		case "play":
			startPlay = true;
			mainPanel.SetActive (false);
			pauseBtn.SetActive (true);
			break;
		case "menu":
			controlPanel.SetActive (true);
			startPlay = false;
			// menu clears startPlay before reloading, so the new scene's Start stays on the main
			// panel.
			UnityEngine.SceneManagement.SceneManager.LoadScene("mainGamePlay",LoadSceneMode.Single);
			break;
		case "retry":
			UnityEngine.SceneManagement.SceneManager.LoadScene("mainGamePlay",LoadSceneMode.Single);
			again.play("play");
			break;
		case "change":
			// once flips on each press, so the first press opens the colour panel and the next one
			// closes it.
			if(!once)
			{
				changePanel.SetActive(true);
				changeTxt.text = "Ok";
				once = true;
			}
			else
			{
				changePanel.SetActive(false);
				changeTxt.text = "Change Color";
				once = false;
			}
			break;
		case "pause":
			// Pausing shows an ad and sets isPaused, which stops timer's countdown; cancel loads
			// the next ad and resumes.
			Monotization.ShowAds ();
			pausePanel.SetActive(true);
			pauseBtn.SetActive(false);
			controller.SetActive(true);
			isPaused = true;
			break;
		case "cancel":
			Monotization.LoadAds();
			pausePanel.SetActive(false);
			pauseBtn.SetActive(true);
			controller.SetActive(false);
			isPaused = false;
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Cases 0 to 7 all do the same thing: show only that check mark, save the index and apply that
	/// colour. Any other value is ignored.
	/// </summary>
	public void change(int i)
	{
		switch (i) {
		case 0:
			disall();
			Check[i].SetActive(true);
			PlayerPrefs.SetInt("characterColor",i);
			playerColor.color = player[i];
			break;
		case 1:
			disall();
			Check[i].SetActive(true);
			PlayerPrefs.SetInt("characterColor",i);
			playerColor.color = player[i];
			break;
		case 2:
			disall();
			Check[i].SetActive(true);
			PlayerPrefs.SetInt("characterColor",i);
			playerColor.color = player[i];
			break;
		case 3:
			disall();
			Check[i].SetActive(true);
			PlayerPrefs.SetInt("characterColor",i);
			playerColor.color = player[i];
			break;
		case 4:
			disall();
			Check[i].SetActive(true);
			PlayerPrefs.SetInt("characterColor",i);
			playerColor.color = player[i];
			break;
		case 5:
			disall();
			Check[i].SetActive(true);
			PlayerPrefs.SetInt("characterColor",i);
			playerColor.color = player[i];
			break;
		case 6:
			disall();
			Check[i].SetActive(true);
			PlayerPrefs.SetInt("characterColor",i);
			playerColor.color = player[i];
			break;
		case 7:
			disall();
			Check[i].SetActive(true);
			PlayerPrefs.SetInt("characterColor",i);
			playerColor.color = player[i];
			break;
		default:
			break;
		}
	}
	public void disall()
	{
		foreach (GameObject checkMark in Check) {
			checkMark.SetActive(false);
		}
	}
	public static bool startPlay = false;
}
