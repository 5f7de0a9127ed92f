/*
 * Draws a debug panel of sliders that edit wave settings held in private fields. OnGUI can run
 * several times per frame; each HorizontalSlider call returns the current value, and assigning it
 * back is what keeps a drag.
 */
using UnityEngine;


public class SeaController : MonoBehaviour {
	
	private float waveHight;
	private float waveSpeed;
	private float mainWaveLength = 1f;
	private float mainWaveDirectionAngel;
	private float secondWaveDirectionAngle;
	private float therdWaveDirectionAngle;
	public WaterControler[] waterPlanes;
	
	/// <summary>
	/// The angles start at 0 and the main wave length at 1; height and speed start at 0.
	/// </summary>
	private void Start () {
		mainWaveDirectionAngel = 0;
		secondWaveDirectionAngle = 0;
		therdWaveDirectionAngle = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	private void OnGUI () {
		GUI.Label(new Rect(10,20,200,40), "Wave height");
		GUI.Label(new Rect(100,20,100,40), waveHight.ToString());
		
		
		// Ranges: height 0 to 1, speed 0 to 10, angles 0 to 360, length 0.001 to 4.
		waveHight = GUI.HorizontalSlider(new Rect(10,40,800,40), waveHight, 0, 1);
		
		GUI.Label(new Rect(10,80,200,40), "Wave speed");
		GUI.Label(new Rect(100,80,1000,40), waveSpeed.ToString());

		
		
		waveSpeed = GUI.HorizontalSlider(new Rect (10,100,800,40), waveSpeed, 0, 10);
		
		GUI.Label(new Rect(10,130,120,20), "Main wave angle");
		GUI.Label(new Rect(120,130,50,20), mainWaveDirectionAngel.ToString());
		mainWaveDirectionAngel = GUI.HorizontalSlider(new Rect(10,150,800,40), mainWaveDirectionAngel, 0, 360);
		
		GUI.Label(new Rect(10,180,130,20), "Second wave angle");
		GUI.Label(new Rect(130,180,50,20), secondWaveDirectionAngle.ToString());
		secondWaveDirectionAngle = GUI.HorizontalSlider(new Rect(10,200,800,20), secondWaveDirectionAngle, 0, 360);
		
		GUI.Label(new Rect(10,230,120,20), "Main wave length");
		GUI.Label(new Rect(120,230,50,20), mainWaveLength.ToString());
		// The lower bound of 0.001 keeps the length from reaching zero.
		mainWaveLength = GUI.HorizontalSlider(new Rect(10, 250, 800, 20), mainWaveLength, 0.001f, 4);
		
		GUI.Label(new Rect(10,280,130,20), "Therd wave angle");
		GUI.Label(new Rect(130,280,50,20), therdWaveDirectionAngle.ToString());
		therdWaveDirectionAngle = GUI.HorizontalSlider(new Rect(10,300,800,20), therdWaveDirectionAngle, 0, 360);
	}
}
