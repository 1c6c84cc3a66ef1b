using UnityEngine;

/// <summary>
/// Shows one subtitle at a time near the bottom of the screen. Needs nothing placed in the scene:
/// the first show() makes the "Subtitles" object that draws it, kept across level loads.
/// </summary>
[System.Serializable]
public class Subtitles : MonoBehaviour {
	static Subtitles current;
	string text;
	Color color;
	bool shadow;
	float hideTime;

	/// <summary>
	/// Shows the text at once, replacing any subtitle still showing, for duration seconds of game
	/// time. With shadow, a black copy is drawn one pixel down and to the right beneath it.
	/// </summary>
	public static void show (string text, float duration, Color color, bool shadow) {
		if (current == null) {
			GameObject holder = new GameObject("Subtitles");
			DontDestroyOnLoad(holder);
			current = holder.AddComponent<Subtitles>();
		}
		current.text = text;
		current.color = color;
		current.shadow = shadow;
		current.hideTime = Time.time + duration;
	}

	void OnGUI () {
		if (Time.time >= hideTime)
			return;
		Rect box = new Rect(Screen.width * 0.5f - 500f, Screen.height * 0.75f, 1000f, 200f);
		if (shadow) {
			GUI.color = Color.black;
			GUI.Label(new Rect(box.x + 1, box.y + 1, box.width, box.height), text);
		}
		GUI.color = color;
		GUI.Label(box, text);
	}
}
