/*
 * Awards achievements for the number of times the game has been started, passing itself to
 * setObserver on the observable given to its constructor. Each notification reads the start count
 * when the observable is an Achievements. Variable 0 awards each unclaimed threshold of 1, 10, 20,
 * 30, 40, 50 and 60 starts: it marks the slot, adds base time and opens a popup. Variable 1 adds
 * the base time of every reached threshold again without reading or setting the flags.
 */
using UnityEngine;
using System;

[Serializable]
public class StartGameAchievement : Observer
{
	private Observable myObservable;
	private startGameAchievement gameStarted;
	private popUpCreator achievementWave;
	private Achievements tmp;
	private int myGameStarted;
	private int i;
	private int result;

	public StartGameAchievement(Observable myObservable)
	{
		this.myObservable = myObservable;
		this.myObservable.setObserver(this);
		tmp = myObservable as Achievements;
		// Looked up once here, so an object named Controller with a popUpCreator must exist when
		// this is constructed.
		achievementWave = GameObject.Find("Controller").GetComponent(typeof(popUpCreator)) as popUpCreator;
	}

	public virtual void observerUpdate(Observable myObservable, int variable)
	{
		// If the observable is not an Achievements, the count keeps its last value, which stays
		// zero until a read succeeds.
		if (tmp != null)
			myGameStarted = tmp.getGameStarted();

		switch (variable)
		{
			// Index i selects the saved flag for each threshold; 0 means not yet awarded and
			// setting it to 1 blocks repeats. With 25 starts and no flags set, slots 0, 1 and 2
			// are awarded in one call, adding 1 + 2 + 2 = 5.
			case 0:
				i = 0;
				result = 1;
				if (myGameStarted >= result && tmp.getGameStartAchievement(i) == 0)
				{
					Debug.Log("[ACHIEVEMENT] : booted" + result + " time! +1 second");
					tmp.setGameStartAchievement(i, 1);
					tmp.addBaseTime(1);
					achievementWave.BeginConversation(1, 1);
				}

				i = 1;
				result = 10;
				if (myGameStarted >= result && tmp.getGameStartAchievement(i) == 0)
				{
					Debug.Log("[ACHIEVEMENT] : booted" + result + " time! +1 second");
					tmp.setGameStartAchievement(i, 1);
					tmp.addBaseTime(2);
					achievementWave.BeginConversation(10, 1);
				}

				i = 2;
				result = 20;
				if (myGameStarted >= result && tmp.getGameStartAchievement(i) == 0)
				{
					Debug.Log("[ACHIEVEMENT] : booted" + result + " time! +2 second");
					tmp.setGameStartAchievement(i, 1);
					tmp.addBaseTime(2);
					achievementWave.BeginConversation(22, 1);
				}

				i = 3;
				result = 30;
				if (myGameStarted >= result && tmp.getGameStartAchievement(i) == 0)
				{
					Debug.Log("[ACHIEVEMENT] : booted" + result + " time! +2 second");
					tmp.setGameStartAchievement(i, 1);
					tmp.addBaseTime(3);
					achievementWave.BeginConversation(25, 1);
				}

				i = 4;
				result = 40;
				if (myGameStarted >= result && tmp.getGameStartAchievement(i) == 0)
				{
					Debug.Log("[ACHIEVEMENT] : booted" + result + " time! 3+ second");
					tmp.setGameStartAchievement(i, 1);
					tmp.addBaseTime(3);
					achievementWave.BeginConversation(40, 1);
				}

				i = 5;
				result = 50;
				if (myGameStarted >= result && tmp.getGameStartAchievement(i) == 0)
				{
					Debug.Log("[ACHIEVEMENT] : booted" + result + " time! +3 second");
					tmp.setGameStartAchievement(i, 1);
					tmp.addBaseTime(3);
					achievementWave.BeginConversation(41, 1);
				}

				i = 6;
				result = 60;
				if (myGameStarted >= result && tmp.getGameStartAchievement(i) == 0)
				{
					Debug.Log("[ACHIEVEMENT] : booted" + result + " time! +3 second");
					tmp.setGameStartAchievement(i, 1);
					tmp.addBaseTime(3);
					achievementWave.BeginConversation(49, 1);
				}
				break;

			// Each call adds the full sum for the thresholds reached: with 35 starts it adds 1 + 2
			// + 2 + 3 = 8.
			case 1:
				// Check if you started the game multiple times,
				// If you did then add time to the begining
				i = 0;
				result = 1;
				if (myGameStarted >= result)
					tmp.addBaseTime(1);

				i = 1;
				result = 10;
				if (myGameStarted >= result)
					tmp.addBaseTime(2);

				i = 2;
				result = 20;
				if (myGameStarted >= result)
					tmp.addBaseTime(2);

				i = 3;
				result = 30;
				if (myGameStarted >= result)
					tmp.addBaseTime(3);

				i = 4;
				result = 40;
				if (myGameStarted >= result)
					tmp.addBaseTime(3);

				i = 5;
				result = 50;
				if (myGameStarted >= result)
					tmp.addBaseTime(3);

				i = 6;
				result = 60;
				if (myGameStarted >= result)
					tmp.addBaseTime(3);
				break;
		}
	}
}
