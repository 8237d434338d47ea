/*
 * Shows a small arithmetic check with a random question and closes it only when the typed text
 * parses to the matching integer. Empty, non-numeric or wrong input shows the invalid-answer
 * message instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComponentsRobot : MonoBehaviour {

	public GameObject formRobot;
	public GameObject invalidAnswer;
	public TMPro.TextMeshPro textQustion;
	public InputField inputAnswer;
	
	
	/// <summary>
	/// The questions and answers arrays are parallel and must keep the same length and order, since
	/// one index picks from both.
	/// </summary>
	private string[] questions = {"1 + 1 =", "3 + 1 =", "6 + 3 =", "7 + 1 =", "2 + 3 =", "10 + 10 ="};
	private int[] answers = {2, 4, 9, 8, 5, 20};
	private int currentQuestionAnswer;
	
	public void ShowForm() {
		formRobot.SetActive (true);

		inputAnswer.text = string.Empty;
		invalidAnswer.SetActive (false);
		
		currentQuestionAnswer = Random.Range (0, questions.Length);
		textQustion.text = questions [currentQuestionAnswer];
	}
	
	public void HideFormIfAnswerIsCorrect() {
		if (inputAnswer.text.Equals (string.Empty)) {
			invalidAnswer.SetActive(true);
			return;
		}
		
		int answer;
		if (int.TryParse (inputAnswer.text, out answer) && answer == answers [currentQuestionAnswer]) {
			formRobot.SetActive(false);
		}else{
			invalidAnswer.SetActive(true);
		}
	}
	
}
