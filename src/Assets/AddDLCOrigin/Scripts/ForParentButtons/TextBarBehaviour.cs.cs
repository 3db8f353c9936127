/*
 * Turns a TextMesh into a tap-to-edit field. A touch opens the on-screen keyboard seeded with the
 * last saved text, and Update copies the typed text into the mesh each frame. When the keyboard
 * reports done, the text is saved and the keyboard reference is dropped.
 */
using UnityEngine;

public class TextBarBehaviour : MonoBehaviour {
	
	TextMesh inputText;
    bool isKeyboardOpen;

    string savedText;
    TouchScreenKeyboard keyboard;
	
	// Use this for initialization
	void Start () {
		inputText = GetComponent<TextMesh>();
	}
	
	// Update is called once per frame
	void Update () {
		UpdateTextBox();
	}
	
	void OnTouch(UnityInputDetectorTouch t){
        TurnOnKeypad();
	}
	
	void TurnOnKeypad()
	{
		this.keyboard = TouchScreenKeyboard.Open(savedText);
    }
	
	void UpdateTextBox()
    {
		if(keyboard == null)
			return;
		inputText.text = keyboard.text;
		if(keyboard.done)
		{
			GetText();
			keyboard = null;
		}
    }

	public void GetText()
	{
        savedText = keyboard == null ? "" : keyboard.text;
        inputText.text = savedText;
    }
}
