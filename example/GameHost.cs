using System;
using System.Collections.Generic;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The engine host's part and no more: starts the scene, sends focus, pause and quit, runs frames and
/// turns a player's commands into input. The tests drive the game through it too.
/// </summary>
public class GameHost
{
	/// <summary>Game time of one frame while waiting, and of one frame while tapping.</summary>
	public const float FRAME = 1f / 30;
	public const float TAP_FRAME = 1f / 60;

	public GameScene Scene { get; private set; }
	public bool Quitted { get; private set; }

	public static GameHost Start (string playerPrefsFile)
	{
		EngineHost.Reset (playerPrefsFile);
		GameHost host = new GameHost ();
		host.Scene = GameScene.Build ();
		EngineHost.LoadScene ();
		host.Frame (FRAME);
		EngineHost.Focus (true);
		host.Wait (0.5f);
		return host;
	}

	private void Frame (float deltaTime)
	{
		if (Quitted) {
			return;
		}
		EngineHost.Step (deltaTime);
		if (EngineHost.QuitRequested) {
			EngineHost.Quit ();
			Quitted = true;
		}
	}

	public void Wait (float seconds)
	{
		for (float t = 0; t < seconds && !Quitted; t += FRAME) {
			Frame (FRAME);
		}
	}

	/// <summary>Touches the named object: a UI button through its onClick, anything else through Input and the raycast.</summary>
	public void Tap (string name, int count = 1, int fingers = 1)
	{
		GameObject go = GameObject.Find (name);
		if (go == null) {
			Console.WriteLine ("No " + name + " on screen");
			return;
		}
		Button button = go.GetComponent<Button> ();
		for (int i = 0; i < count && !Quitted; i++) {
			if (button != null) {
				if (button.interactable) {
					button.onClick.Invoke ();
				}
			} else {
				UnityEngine.Input.SetTouch (go.transform.position, fingers);
			}
			Frame (TAP_FRAME);
		}
		Wait (0.5f);
	}

	public void Type (string name, string text)
	{
		GameObject go = GameObject.Find (name);
		InputField field = go == null ? null : go.GetComponent<InputField> ();
		if (field == null) {
			Console.WriteLine ("No input field " + name + " on screen");
			return;
		}
		field.text = text;
	}

	public void Back ()
	{
		UnityEngine.Input.SetEscape ();
		Frame (FRAME);
		Wait (0.3f);
	}

	public void Pause ()
	{
		EngineHost.Focus (false);
		EngineHost.Pause (true);
	}

	public void Resume ()
	{
		EngineHost.Pause (false);
		EngineHost.Focus (true);
		Wait (0.3f);
	}

	public void Quit ()
	{
		if (!Quitted) {
			Pause ();
			EngineHost.Quit ();
			Quitted = true;
		}
	}

	/// <summary>The screen: the open forms, then each active text as "name: text".</summary>
	public string Look ()
	{
		StringBuilder sb = new StringBuilder ();
		List<string> forms = new List<string> ();
		List<string> texts = new List<string> ();
		foreach (GameObject go in EngineHost.AllObjects ()) {
			if (!go.activeInHierarchy) {
				continue;
			}
			if (go.name.StartsWith ("Form_")) {
				forms.Add (go.name);
			}
			string text = go.GetComponent<TextMeshPro> ()?.text ?? go.GetComponent<TextMesh> ()?.text
				?? go.GetComponent<Text> ()?.text ?? go.GetComponent<InputField> ()?.text;
			if (!string.IsNullOrEmpty (text)) {
				texts.Add (go.name + ": " + text.Replace ("\n", " "));
			}
			Renderer picture = go.GetComponent<Renderer> ();
			if (picture != null && picture.enabled && picture.material.mainTexture != null) {
				texts.Add (go.name + ": picture " + picture.material.mainTexture.name);
			}
		}
		sb.AppendLine ("Forms: " + (forms.Count == 0 ? "none" : string.Join (", ", forms)));
		foreach (string line in texts) {
			sb.AppendLine (line);
		}
		return sb.ToString ();
	}

	/// <summary>Runs one command line; answers false once the game has quit.</summary>
	public bool Execute (string line)
	{
		string[] words = line.Trim ().Split (' ', 2);
		string rest = words.Length > 1 ? words [1] : string.Empty;
		switch (words [0]) {
		case "tap":
			// A name may hold spaces ("Item_Button_Google +"), so the counts are read from the end.
			List<string> parts = new List<string> (rest.Split (' '));
			List<int> numbers = new List<int> ();
			while (parts.Count > 1 && int.TryParse (parts [parts.Count - 1], out int n)) {
				numbers.Insert (0, n);
				parts.RemoveAt (parts.Count - 1);
			}
			Tap (string.Join (" ", parts), numbers.Count > 0 ? numbers [0] : 1, numbers.Count > 1 ? numbers [1] : 1);
			break;
		case "type":
			string[] field = rest.Split (' ', 2);
			Type (field [0], field.Length > 1 ? field [1] : string.Empty);
			break;
		case "wait":
			Wait (float.Parse (rest, System.Globalization.CultureInfo.InvariantCulture));
			break;
		case "back":
			Back ();
			break;
		case "pause":
			Pause ();
			break;
		case "resume":
			Resume ();
			break;
		case "look":
			Console.Write (Look ());
			break;
		case "quit":
			Quit ();
			break;
		case "":
			break;
		default:
			Console.WriteLine ("Commands: tap NAME [N [FINGERS]], type NAME TEXT, wait SECONDS, back, pause, resume, look, quit");
			break;
		}
		return !Quitted;
	}
}
