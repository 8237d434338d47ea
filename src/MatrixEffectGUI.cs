/*
 * Runs a timed matrix effect. Each start method restarts the WhiteFadeOut on the white effect
 * object, marks every column animation started and shows the matrix object. Update then adds frame
 * time until it exceeds 35 seconds, and the stop hides the effect and zeroes the timer. The
 * electricity/HDD variant also adds 2 to both player values and refreshes their progress bars.
 */
using UnityEngine;

public class MatrixEffectGUI : MonoBehaviour {

	public GameObject matrixObj;
	public GameObject matrixWhiteEffect;

	public AnimationMartrix[] columnAnimations;

	private float timer;

	private bool isTimerStarted = false;

	private Main main;

	private readonly float TIMER_END = 35.0f;

	void Awake () {
		// GetComponent returns null if Main is not on this same GameObject, and the
		// electricity/HDD start would then throw.
		main = GetComponent<Main>();
	}

	public void StartMatrixEffectElectricityHDD() {

		matrixWhiteEffect.SetActive(true);

		matrixWhiteEffect.GetComponent<WhiteFadeOut>().ResetEffect();
		matrixWhiteEffect.GetComponent<WhiteFadeOut>().StartEffect();

		main.GetPlayer().Electricity += 2;
		main.GetPlayer().HDD += 2;

		main.GetProgressLevelValue().UpdateProgressBarElectricity(main.GetPlayer().Electricity);
		main.GetProgressLevelValue().UpdateProgressBarHDD(main.GetPlayer().HDD);

		// Neither start method zeroes the timer, so starting while the effect is running keeps the
		// elapsed time. Only the stop resets it.
		isTimerStarted = true;
		
		for(int i=0; i<columnAnimations.Length; i++) {
			columnAnimations[i].isStarted = true;
		}
		
		matrixObj.SetActive(true);
	}

	public void StartMatrixEffectCoinsDiamonds() {

		matrixWhiteEffect.SetActive(true);
		
		matrixWhiteEffect.GetComponent<WhiteFadeOut>().ResetEffect();
		matrixWhiteEffect.GetComponent<WhiteFadeOut>().StartEffect();
		
		isTimerStarted = true;
		
		for(int i=0; i<columnAnimations.Length; i++) {
			columnAnimations[i].isStarted = true;
		}
		
		matrixObj.SetActive(true);
	}

	public void StopMatrixEffect() {

		matrixWhiteEffect.SetActive(true);
		
		matrixWhiteEffect.GetComponent<WhiteFadeOut>().ResetEffect();
		matrixWhiteEffect.GetComponent<WhiteFadeOut>().StartEffect();
		
		for(int i=0; i<columnAnimations.Length; i++) {
			columnAnimations[i].isStarted = false;
		}
		
		matrixObj.SetActive(false);

		isTimerStarted = false;

		timer = 0.0f;
	}

	public bool IsEffectStarted() {
		return isTimerStarted;
	}

	void Update () {

		if(isTimerStarted) {
			
			timer += Time.deltaTime;

			if(timer > TIMER_END) {
				StopMatrixEffect();
			}
		}
	}
}
