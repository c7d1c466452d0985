/*
 * Holds per-category achievement flags as int arrays, with one slot per member of the matching
 * enum, and acts as the observable that achievement observers register with. Observers such as
 * ChocolateAchievement call back through the get methods to read live totals from the
 * Controller_script passed to the constructor, and through the set/get pairs to mark and test
 * single slots. notifyObservers and countAchievementTime push an int code to every registered
 * observer in registration order, and countAchievementTime always sends 1. clear resets every slot
 * to zero, and the two summary methods scan all eight arrays.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

[Serializable]
public class Achievements : Observable {
	/// <summary>
	/// Each array has one slot per member of its enum; a slot at 0 means not yet earned, and the
	/// shown observer marks an earned slot with 1.
	/// </summary>
	public int[] collectedCoins;
	public int[] collectedGoldenCoins;
	public int[] collectedSilverCoins;
	public int[] collectedBronzeCoins;
	public int[] collectedChocolate;
    public int[] collectedShield;
	public int[] runMeters;
	public int[] gameStart;
	
	/// <summary>
	/// Registered observers in the order setObserver added them; notification walks this list from
	/// index 0.
	/// </summary>
	public UnityScript.Lang.Array observerList;
	/// <summary>
	/// Source of the live run totals that the get methods forward, and the target of base-time
	/// increases; it must be non-null before any getter or addBaseTime is called.
	/// </summary>
	private Controller_script gameCTRL;

	
	/// <summary>
	/// Sizes every array from its enum's member count, so adding a member to an enum grows the
	/// matching array with no other change here; all slots start at 0.
	/// </summary>
	public Achievements(Controller_script gameCTRL){
		this.gameCTRL = gameCTRL;
		observerList = new UnityScript.Lang.Array();
		collectedCoins = new int[Enum.GetValues(typeof(coinsAchievement)).Length];
		collectedGoldenCoins = new int[Enum.GetValues(typeof(goldCoinsAchievement)).Length];
		collectedSilverCoins = new int[Enum.GetValues(typeof(silverCoinsAchievement)).Length];
		collectedBronzeCoins = new int[Enum.GetValues(typeof(bronzeCoinsAchievement)).Length];
		runMeters = new int[Enum.GetValues(typeof(metersAchievement)).Length];
        gameStart = new int[Enum.GetValues(typeof(startGameAchievement)).Length];	
		collectedChocolate = new int[Enum.GetValues(typeof(chocolateAchievement)).Length];
        collectedShield = new int[Enum.GetValues(typeof(shieldAchievement)).Length];
	}

	public virtual void setObserver (Observer newObserver){
		// Duplicates are not checked, so registering the same observer twice makes it receive
		// every notification twice.
		observerList.Add(newObserver);
	}

	/// <summary>
	/// Passes this object and the caller's code straight through; each observer picks its behavior
	/// from the code, e.g. ChocolateAchievement treats 0 as a threshold check and 1 as a bonus
	/// recount.
	/// </summary>
	public virtual void notifyObservers(int variable){
		Observer observer = null;
		
		for(var i = 0; i < observerList.length; i++){
			observer = (observerList[i]) as Observer;	
			observer.observerUpdate(this, variable);
		}
	}

	public virtual int getCoins(){
		// Forwards to the controller on each call, so observers read the current total rather than
		// a value stored here.
		return gameCTRL.getCoins();
	}
		
	public virtual int getGoldCoins(){
		return gameCTRL.getGoldCoins();
	}
	
	public virtual int getSilverCoins(){
		return gameCTRL.getSilverCoins();
	}
	
	public virtual int getBronzeCoins(){
		return gameCTRL.getBronzeCoins();
	}
	
	public virtual int getMeters(){
		return gameCTRL.getMeters();
	}
	
	public virtual int getGameStarted(){
		return gameCTRL.getGameStarted();
	}

	public virtual int getChocolate(){
		return gameCTRL.getChocolate();
	}

    public virtual int getShield(){
        return gameCTRL.getShield();
    }

	//Getters Setters
	public virtual void setCollectedCoinsAchievement (int index, int variable){
		// The index is the 0-based position in the enum's member list; an index at or past the
		// array length throws IndexOutOfRangeException, the same for every set/get pair below.
		collectedCoins[index] = variable;
	}
	
	public virtual int getCollectedCoinsAchievement (int index){
		return collectedCoins[index];
	}

	public virtual void setCollectedGoldenCoinsAchievement (int index, int variable){
		collectedGoldenCoins[index] = variable;
	}
	
	public virtual int getCollectedGoldenCoinsAchievement (int index){
		return collectedGoldenCoins[index];
	}

	public virtual void setCollectedSilverCoinsAchievement (int index, int variable){
		collectedSilverCoins[index] = variable;
	}
	
	public virtual int getCollectedSilverCoinsAchievement (int index){
		return collectedSilverCoins[index];
	}

	public virtual void setCollectedBronzeCoinsAchievement (int index, int variable){
		collectedBronzeCoins[index] = variable;
	}

	public virtual int getCollectedBronzeCoinsAchievement (int index){
		return collectedBronzeCoins[index];
	}

	public virtual void setMetersAchievement (int index, int variable){
		runMeters[index] = variable;
	}

	public virtual int getMetersAchievement (int index){
		return runMeters[index];
	}

	public virtual void setGameStartAchievement (int index, int variable){
		gameStart[index] = variable;
	}

	public virtual int getGameStartAchievement (int index){
		return gameStart[index];
	}

	public virtual void setCollectedChocolateAchievement (int index, int variable){
		collectedChocolate[index] = variable;
	}
	
	public virtual int getCollectedChocolateAchievement (int index){
		return collectedChocolate[index];
	}

    public virtual void setCollectedShieldAchievement (int index, int variable){
        collectedShield[index] = variable;
    }
	
    public virtual int getCollectedShieldAchievement (int index){
        return collectedShield[index];
    }

	//Achievement Help function
	public virtual void countAchievementTime(){
		// Same loop as notifyObservers with the code fixed at 1; with ChocolateAchievement this
		// re-adds base time for every chocolate threshold currently reached, whether or not its
		// slot is flagged.
		Observer observer = null;
		
		for(var i = 0; i < observerList.length; i++){
			observer = (observerList[i]) as Observer;
			observer.observerUpdate(this, 1);
			}
	}

	public virtual void addBaseTime(int howMany){
		// Only delegates; howMany reaches the controller unchanged.
		gameCTRL.increseBaseTime(howMany);	
	}


	public virtual void clear	(){
		// Replaces each array with a new zero-filled one rather than zeroing in place, so a
		// reference to an old array held elsewhere keeps its old values.
		collectedCoins = new int[Enum.GetValues(typeof(coinsAchievement)).Length];
		collectedGoldenCoins = new int[Enum.GetValues(typeof(goldCoinsAchievement)).Length];
		collectedSilverCoins = new int[Enum.GetValues(typeof(silverCoinsAchievement)).Length];
		collectedBronzeCoins = new int[Enum.GetValues(typeof(bronzeCoinsAchievement)).Length];
		runMeters = new int[Enum.GetValues(typeof(metersAchievement)).Length];
		gameStart = new int[Enum.GetValues(typeof(startGameAchievement)).Length];	
        collectedChocolate = new int[Enum.GetValues(typeof(chocolateAchievement)).Length];
        collectedShield = new int[Enum.GetValues(typeof(shieldAchievement)).Length];
	}
	
	public virtual void allAchievementsDone	(){
		// Starts at 1 and drops to 0 at the first zero slot in any category; each loop breaks
		// early but the later loops still run. The only result is a log message; nothing is
		// returned or stored. An enum with no members skips its loop and cannot block the result.
		var achivement = 1;
		for(var i=0; i<Enum.GetValues(typeof(coinsAchievement)).Length; i++){			
			if(getCollectedCoinsAchievement(i) == 0){
				achivement = 0;
				break;
			}
		}
		for(var i=0; i<Enum.GetValues(typeof(goldCoinsAchievement)).Length; i++){
			if(getCollectedGoldenCoinsAchievement(i) == 0){
				achivement = 0;
				break;
			}
		}
		for(var i=0; i<Enum.GetValues(typeof(silverCoinsAchievement)).Length; i++){
			if(getCollectedSilverCoinsAchievement(i) == 0){
				achivement = 0;
				break;
			}
		}
		for(var i=0; i<Enum.GetValues(typeof(bronzeCoinsAchievement)).Length; i++){
			if(getCollectedBronzeCoinsAchievement(i) == 0){
				achivement = 0;
				break;
			}
		}
		for(var i=0; i<Enum.GetValues(typeof(metersAchievement)).Length; i++){
			if(getMetersAchievement(i) == 0){
				achivement = 0;
				break;
			}
		}
        for(var i=0; i<Enum.GetValues(typeof(chocolateAchievement)).Length; i++){
            if(getCollectedChocolateAchievement(i) == 0){
                achivement = 0;
                break;
            }
        }
        for(var i=0; i<Enum.GetValues(typeof(shieldAchievement)).Length; i++){
            if(getCollectedShieldAchievement(i) == 0){
                achivement = 0;
                break;
            }
        }
		for(var i=0; i<Enum.GetValues(typeof(startGameAchievement)).Length; i++){
			if(getGameStartAchievement(i) == 0){
				achivement = 0;
				break;
			}
		}
		 
		if(achivement == 1)
			Debug.Log("Wszystkie Achievementy");
	}

	public virtual int countAchievementsDone(){
		// Adds the raw slot values, so while slots hold only 0 or 1 the result is the number of
		// achievements earned; e.g. three chocolate slots and one meters slot at 1 give 4. A slot
		// set to any other value adds that value.
		var counter = 0;
		
		for(var i=0; i<Enum.GetValues(typeof(coinsAchievement)).Length; i++){			
			counter += getCollectedCoinsAchievement(i);
		}
		for(var i=0; i<Enum.GetValues(typeof(goldCoinsAchievement)).Length; i++){
			counter += getCollectedGoldenCoinsAchievement(i);
		}
		for(var i=0; i<Enum.GetValues(typeof(silverCoinsAchievement)).Length; i++){
			counter += getCollectedSilverCoinsAchievement(i);
		}
		for(var i=0; i<Enum.GetValues(typeof(bronzeCoinsAchievement)).Length; i++){
			counter += getCollectedBronzeCoinsAchievement(i);
		}
		for(var i=0; i<Enum.GetValues(typeof(metersAchievement)).Length; i++){
			counter += getMetersAchievement(i);
		}
        for(var i=0; i<Enum.GetValues(typeof(chocolateAchievement)).Length; i++){
            counter += getCollectedChocolateAchievement(i);
        }
        for(var i=0; i<Enum.GetValues(typeof(shieldAchievement)).Length; i++){
            counter += getCollectedShieldAchievement(i);
        }
		for(var i=0; i<Enum.GetValues(typeof(startGameAchievement)).Length; i++){
			counter += getGameStartAchievement(i);
		}

		return counter;
	}
	
}
