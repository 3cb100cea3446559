/*
 * Steps through a row of car models with next and previous buttons, tweening the current car out
 * to x 83.55, the chosen car in to x 78.86 and the camera along z over five seconds. carIndex is
 * the only state and tracks which car is shown; CarAnimNext and CarAnimPrev mirror each other, so
 * each index maps to the same camera z in both, from 300 at car 0 down to 281.01 at car 4. The
 * array needs at least five models.
 */
using UnityEngine;

public class carselection : MonoBehaviour {
	/// <summary>
	/// Indexed 0 to 4 by carIndex; entries past 4 are never moved.
	/// </summary>
	public GameObject[] carmodel;
	public GameObject nextbtn;
	public GameObject prevbtn;
	public GameObject camera;
	/// <summary>
	/// Starts at 0, the first car, with the camera at z 300, the value CarAnimPrev restores for
	/// that car.
	/// </summary>
	int carIndex;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void CarAnimNext(){
		// Incremented first, so step carIndex moves car carIndex-1 out and car carIndex in.
		carIndex++;
		if(carIndex ==1 )
		{
			// Leaving car 0 makes a step back possible, so Prev appears.
			prevbtn.SetActive(true);

			iTween.MoveTo(carmodel[0], iTween.Hash("X",83.55f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(carmodel[1], iTween.Hash("X",78.86f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(camera, iTween.Hash("z",295.95f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
		}
		else if(carIndex== 2)
		{
			iTween.MoveTo(carmodel[1], iTween.Hash("X",83.55f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(carmodel[2], iTween.Hash("X",78.86f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(camera, iTween.Hash("z",290.89f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
		}
		else if(carIndex==3)
		{
			iTween.MoveTo(carmodel[2], iTween.Hash("X",83.55f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(carmodel[3], iTween.Hash("X",78.86f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(camera, iTween.Hash("z",285.8f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
		}
		else if(carIndex==4)
		{
			iTween.MoveTo(carmodel[3], iTween.Hash("X",83.55f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(carmodel[4], iTween.Hash("X",78.86f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(camera, iTween.Hash("z",281.01f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			// Next is hidden at the last car, so this button never takes carIndex past 4.
			nextbtn.SetActive(false);
		}
	}

	/// <summary>
	/// Undoes step carIndex, then decrements; Prev is hidden on returning to 0, so carIndex stays at
	/// 0 or above.
	/// </summary>
	public void CarAnimPrev(){
		if(carIndex==1)
		{
			iTween.MoveTo(carmodel[1], iTween.Hash("X",83.55f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(carmodel[0], iTween.Hash("X",78.86f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(camera, iTween.Hash("z",300f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			prevbtn.SetActive(false);
		}
		else if(carIndex== 2)
		{
			iTween.MoveTo(carmodel[2], iTween.Hash("X",83.55f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(carmodel[1], iTween.Hash("X",78.86f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(camera, iTween.Hash("z",295.95f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
		}
		else if(carIndex==3)
		{
			iTween.MoveTo(carmodel[3], iTween.Hash("X",83.55f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(carmodel[2], iTween.Hash("X",78.86f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(camera, iTween.Hash("z",290.89f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
		}
		else if(carIndex==4)
		{
			iTween.MoveTo(carmodel[4], iTween.Hash("X",83.55f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(carmodel[3], iTween.Hash("X",78.86f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			iTween.MoveTo(camera, iTween.Hash("z",285.8f,"delay",0.1f,"easetype", "easeinlinear", "time",5.0f));
			// Leaving car 4 makes forward steps possible again.
			nextbtn.SetActive(true);
		}
		// Decremented after the branch, so the branch chosen is the step being undone; from 2 it
		// moves car 2 out, car 1 in and the camera back to 295.95.
		carIndex--;
	}
}
