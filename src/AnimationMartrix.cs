using UnityEngine;

/// <summary>
/// Builds a falling column of characters in a TextMesh. Once isStarted is set and a random delay of
/// up to 1.2 seconds has passed, a new character is pushed on top about every 0.05 seconds, and the
/// oldest ones are cut off at the bottom.
/// </summary>
public class AnimationMartrix : MonoBehaviour {

	private TextMesh textMesh;

	/// <summary>
	/// The trailing spaces make blank picks common, which leaves gaps in the column.
	/// </summary>
	private string pattern = "01<>,;{}!@?#$%^&*aAsSdDfFgGhHjJkKlLzZxXcCvVbBnNmMqQwWeErRtTyYuUiIoOpP23456789001<>,;{}!@?#$%^01" +
							"                                                        ";
	private float timer = 0.0f;
	private float timerMatrix = 0.0f;

	public int maxLength = 120;
	public bool isStarted = false;

	private float timerStartTime = 0;

	void Start () {
		this.textMesh = GetComponent<TextMesh>();
		this.textMesh.text = "";

		this.timerStartTime = Random.Range (0.0f, 1.2f);
	}

	void Update () {
		if (isStarted) {
			this.timer += Time.deltaTime;
			this.timerMatrix += Time.deltaTime;

			if (this.timer > timerStartTime && this.timerMatrix > 0.05f) {
				this.timerMatrix = 0;

				string additionalText = this.RandomChar ();

				string text = this.textMesh.text.Insert (0, additionalText);
				this.textMesh.text = text;
				// Each entry is one character plus a newline, so a maxLength of 120 keeps 60 lines
				// and the cut always ends on a newline.
				if (this.textMesh.text.Length >= maxLength) {
					string newString = this.textMesh.text.Substring (0, maxLength);
					this.textMesh.text = newString;
				}
			}
		}
	}

	private string RandomChar () {
		return (pattern [Random.Range (0, this.pattern.Length)]) + "\n";
	}
}
