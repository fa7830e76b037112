/*
 * Counts down the round while play is on and not paused. When time reaches zero it shows one ad,
 * swaps to the game-over panel and saves the best score.
 */
using UnityEngine;
using UnityEngine.UI;
public class timer : MonoBehaviour {

	// Use this for initialization
	public static float time = 30;
	public Text timerText;
	public Text gameOverText;
	public GameObject controlPanel;
	public GameObject gameOverPanel;
	public GameObject timerPanel;
	private bool adShown;
	void Start () {
		// Each round lasts 100 seconds, replacing the declared 30.
		time = 100;
		adShown = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (main.startPlay) {	
				if (time > 0 && !main.isPaused) {
						time -= Time.deltaTime;
						timerText.text = time.ToString ("0");
				} else {
						// The else branch also runs while paused; this check keeps a pause from
						// ending the round.
						if (main.isPaused != true) {
							if (!adShown) {
									Monotization.ShowAds ();
									 Debug.Log ("Ads Show on die");
									adShown = true;
							}
							controlPanel.SetActive (false);
							gameOverPanel.SetActive (true);
					
					
							// The score is eaten times 7, so 12 eaten gives 84. It is recomputed
							// on every frame after time runs out.
							if (blackHoleGameplay.eaten*7 > PlayerPrefs.GetFloat ("highScore")) {
									PlayerPrefs.SetFloat ("highScore", blackHoleGameplay.eaten*7);
							}
							gameOverText.text = (blackHoleGameplay.eaten*7).ToString ();
						}
				}
		}
	}
}
