/*
 * Drains the player's health over time and turns it into seconds left for the clock. It pushes
 * health to the BarDisplay on the same object each frame, and ends the level once when health
 * reaches zero.
 */
using InternalYieldInstruction = UnityEngine.YieldInstruction;
using System;
using Boo.Lang.Runtime;

[System.Serializable]
public class HealthPlayer : UnityEngine.MonoBehaviour
{
	public float maxHealth;

	public float health;

	private BarDisplay healthBar;

	public float remainingTime;

	private float lastTime;

	private bool gameEnd;

	private Controller_script gameCTRL;

	public virtual void Awake()
	{
		healthBar = (((UnityEngine.Component) this).GetComponent(typeof(BarDisplay))) as BarDisplay;
	}

	public virtual void init(float setHealth)
	{
		maxHealth = setHealth;
		health = setHealth;
		lastTime = health / 0.01F;
		healthBar.init(health);
	}

	public virtual void Update()
	{
		//	calculate the remaining time
		if (health > 0)
		{
			// Drains 0.01 per second, so health / 0.01 is the seconds left at that rate: health 3
			// gives 300 s, shown as 05:00.
			health -= 0.01F * UnityEngine.Time.deltaTime;
			remainingTime = health / 0.01F;
			lastTime += UnityEngine.Time.deltaTime;
			if (lastTime >= 1)
				lastTime = 0;
		}
		if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.K))
		{
			health -= 0.05F;
			if (health < 0)
				health = 0;
		}
		if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.I))
		{
			health += 0.05F;
			if (health > maxHealth)
				health = maxHealth;
		}
		healthBar.playerEnergy = health;
		if (health <= 0 && !gameEnd)
		{
			// gameEnd makes the EndLevel coroutine start only once.
			gameEnd = true;
		   StartCoroutine_Auto(((GameController)UnityEngine.GameObject.Find("GameController").GetComponent(typeof(GameController))).EndLevel());
		}
	}

	public virtual void addHealth(float healthValue)
	{
		health += healthValue / 100;
	}

	public virtual void Main()
	{
	}
}
