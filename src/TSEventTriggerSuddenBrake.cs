/*
 * Waits for the car reserving the starting point, takes over its AI, brakes it, holds it for
 * stopTime seconds, then returns control.
 */
using UnityEngine;
using System.Collections;

public class TSEventTriggerSuddenBrake : TSEventTrigger {

	public float stopTime = 10f;
	WaitForSeconds w1;

	void OnTriggerEnter(){
		if(!isTriggered)
			StartCoroutine(CheckForPointsCarReference());
	}

	public override void Awake(){
		base.Awake();

		// Built once here, so changing stopTime after Awake does not alter the wait.
		w1= new WaitForSeconds(stopTime);
	}

	public override void InitializeMe(){
		spawnCarOnStartingPoint = false;
	}
	
	IEnumerator CheckForPointsCarReference(){
		// Set before the first yield, so a second trigger entry cannot start another run.
		isTriggered = true;

		while(tAI == null){
			if(manager.lanes[startingPoint.lane].points[startingPoint.point].carwhoReserved!=null){
				tAI = manager.lanes[startingPoint.lane].points[startingPoint.point].carwhoReserved;
				nav = tAI.GetComponent<TSNavigation>();
				break;
			}
			yield return null;
		}

		
		DisableCarAI();

		tAI.GetComponent<TSSimpleCar>().OnAIUpdate(0,1,0,false);//sudden brake
		
		yield return w1;
		
		EnableCarAI();
		
		tAI = null;
				
	}
}
