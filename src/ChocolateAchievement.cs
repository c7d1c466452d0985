/*
 * Watches the chocolate total and grants seven tiered achievements at 30, 60, 120, 180, 270, 410
 * and 630 chocolate, each adding base time and opening a popup. The constructor registers with the
 * observable and looks up the popUpCreator on the "Controller" object, so that object must exist
 * when it runs. Code 0 awards each newly reached tier once; code 1 re-adds the bonus of every
 * reached tier.
 */
using System;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ChocolateAchievement : Observer {
	private Observable myObservable;
	private chocolateAchievement chocolateCollected;
	private popUpCreator achievementWave;

	private Achievements tmp;
	private int myChocolate;
	private int i;
	private int condition;

	public ChocolateAchievement (Observable myObservable){
		this.myObservable = myObservable;
		this.myObservable.setObserver(this);
		// The cast gives null when the observable is not an Achievements, and then myChocolate is
		// not refreshed on update.
		tmp = myObservable as Achievements;
		achievementWave = GameObject.Find("Controller").GetComponent(typeof(popUpCreator)) as popUpCreator;
	}
	
	public virtual void observerUpdate(Observable myObservable, int variable){
		// The total is read once per update, so every tier compares against the same value.
		if(!RuntimeServices.EqualityOperator(tmp, null))
			myChocolate = tmp.getChocolate();
		
		#region [switch]
		switch(variable){
			// Tiers are checked in ascending order in one pass, so a jump from 0 to 130 chocolate
			// awards tiers 0 to 2 together, adding 1 + 2 + 2 seconds and opening three popups.
			// Setting the slot to 1 keeps each tier from being awarded again.
			case 0:
				i=0;
				condition = 30;
				if(myChocolate >= condition && tmp.getCollectedChocolateAchievement(i) == 0) {
					Debug.Log("[ACHIEVEMENT] : have collected " + condition + " chocolate! +1 secounds");
					tmp.setCollectedChocolateAchievement(i, 1);
					tmp.addBaseTime(1);
					achievementWave.BeginConversation(7, 7);
				}
				i=1;
				condition = 60;
				if(myChocolate >= condition && tmp.getCollectedChocolateAchievement(i) == 0) {
					Debug.Log("[ACHIEVEMENT] : have collected " + condition + " chocolate! +2 secounds");
					tmp.setCollectedChocolateAchievement(i, 1);
					tmp.addBaseTime(2);
					achievementWave.BeginConversation(15, 7);
				}
				i=2;
				condition = 120;
				if(myChocolate >= condition && tmp.getCollectedChocolateAchievement(i) == 0) {
					Debug.Log("[ACHIEVEMENT] : have collected " + condition + " chocolate! +2 secounds");
					tmp.setCollectedChocolateAchievement(i, 1);
					tmp.addBaseTime(2);
					achievementWave.BeginConversation(23, 7);
				}
				i=3;
				condition = 180;
				if(myChocolate >= condition && tmp.getCollectedChocolateAchievement(i) == 0) {
					Debug.Log("[ACHIEVEMENT] : have collected " + condition + " chocolate! +2 secounds");
					tmp.setCollectedChocolateAchievement(i, 1);
					tmp.addBaseTime(3);
					achievementWave.BeginConversation(29, 7);
				}
				i=4;
				condition = 270;
				if(myChocolate >= condition && tmp.getCollectedChocolateAchievement(i) == 0) {
					Debug.Log("[ACHIEVEMENT] : have collected " + condition + " chocolate! +3 secounds");
					tmp.setCollectedChocolateAchievement(i, 1);
					tmp.addBaseTime(3);
					achievementWave.BeginConversation(36, 7);
				}
				i=5;
				condition = 410;
				if(myChocolate >= condition && tmp.getCollectedChocolateAchievement(i) == 0) {
					Debug.Log("[ACHIEVEMENT] : have collected " + condition + " chocolate! +3 secounds");
					tmp.setCollectedChocolateAchievement(i, 1);
					tmp.addBaseTime(3);
					achievementWave.BeginConversation(45, 7);
				}
				i=6;
				condition = 630;
				if(myChocolate >= condition && tmp.getCollectedChocolateAchievement(i) == 0) {
					Debug.Log("[ACHIEVEMENT] : have collected " + condition + " chocolate! +3 secounds");
					tmp.setCollectedChocolateAchievement(i, 1);
					tmp.addBaseTime(3);
					achievementWave.BeginConversation(53, 7);
				}
			break;
			
			// Ignores the slot flags and re-adds the bonus of every reached tier; with 200
			// chocolate this adds 1 + 2 + 2 + 3 = 8 seconds. Any code other than 0 or 1 does
			// nothing.
			case 1:
				i=0;
				condition = 30;
				if(myChocolate >= condition)
					tmp.addBaseTime(1);
				i=1;
				condition = 60;
				if(myChocolate >= condition)
					tmp.addBaseTime(2);
				i=2;
				condition = 120;
				if(myChocolate >= condition)
					tmp.addBaseTime(2);
				i=3;
				condition = 180;
				if(myChocolate >= condition)
					tmp.addBaseTime(3);
				i=4;
				condition = 270;
				if(myChocolate >= condition)
					tmp.addBaseTime(3);
				i=5;
				condition = 410;
				if(myChocolate >= condition)
					tmp.addBaseTime(3);
				i=6;
				condition = 630;
				if(myChocolate >= condition)
					tmp.addBaseTime(3);
			break;
			
		}
		#endregion
	}

}
