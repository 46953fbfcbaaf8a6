/*
 * Types the current level's intro message one letter every letterPause seconds, with a sound per
 * letter. Once the text is complete it freezes the game by setting Time.timeScale to 0, and
 * okClick unfreezes the game and hides the panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PlayingText : MonoBehaviour {

	public string[] message;
	string currentWord;
	public float letterPause;
	public Text myText;
	public static bool  Checkjoystick;
	public static bool hideEverything;
	int i;
	// Use this for initialization
	void Start () {
		letterPause = 0.1f;

		// Levels count from 1, so level 1 reads message[0], and message needs an entry for every
		// level.
		i = LevelHandler.LevelNumber-1;
		hideEverything = false;
		Checkjoystick = false;
		StartCoroutine(TypeText());
	
	}

	// Update is called once per frame
	void Update () {

		myText.text = currentWord;

	}

	public void okClick()
	{
		
		Time.timeScale = 1;
		Debug.Log ("Time.timeScale == " + Time.timeScale);
		this.gameObject.SetActive(false);
	}

	IEnumerator TypeText()
	{
		print("TypeText Called");
		foreach (char letter in message[i].ToCharArray()) {
			Debug.Log("letter" + letter);
			// WaitForSeconds runs on scaled time, which is why the freeze is only applied after
			// the last letter.
			yield return new WaitForSeconds (letterPause);
			currentWord += letter;
			this.GetComponent<AudioSource>().Play();
			if (currentWord.Length == message[i].Length) {
				Time.timeScale = 0;
			}
		}
		yield return 0;
	}



}
