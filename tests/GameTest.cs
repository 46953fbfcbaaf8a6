/*
 * Base for the game tests. Its constructor clears the engine loop and each static flag the game
 * keeps between scenes, because xUnit builds a new instance per test and those statics would
 * otherwise carry over. Tests then build a level with Level, advance time with Run, and deliver
 * trigger and collision messages through Touch and Hit.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts a new process of the game on the engine stand-in; the scenes are the example's.
public abstract class GameTest
{
	protected GameTest ()
	{
		EngineLoop.Reset ();
		LevelHandler.LevelNumber = 1;
		PlayerHealthHandler.isDead = false;
		EnemyHealthHandler.EnemyDead = false;
		MyAnimationsHandler.punchoccured = MyAnimationsHandler.KickOccured = false;
		GamePlayMenuHandler.EnemiesKilled = GamePlayMenuHandler.enemieskilledd = 0;
	}

	protected static GameObject Make (string name, params Type[] components) { return Program.Make (name, components); }

	protected static void Run (float seconds, float step = 0.02f)
	{
		// Rounding the frame count means a float quotient just under a whole number still runs
		// every frame: Run (0.1f) gives 5 frames of 0.02 s, and Run (178.8f, 0.2f) gives 894.
		for (int i = (int)Math.Round (seconds / step); i > 0; i--) EngineLoop.Frame (step);
	}

	// The level scene as the game loads it, one frame in, with the briefing closed.
	protected static GamePlayMenuHandler Level (int level)
	{
		LevelHandler.LevelNumber = level;
		Program.BuildLevel ();
		// One frame lets the scene start before the briefing's okClick, which sets timeScale back
		// to 1.
		Run (0.02f);
		Program.missionText.okClick ();
		return Program.game;
	}

	protected static GameObject Player { get { return Program.game.Player; } }

	protected static GameObject Enemy (string tag = "Enemy")
	{
		GameObject enemy = Make (tag, typeof (Animator), typeof (Rigidbody), typeof (CapsuleCollider));
		enemy.tag = tag;
		Image bar = Program.Child (enemy, Make ("bar", typeof (RectTransform), typeof (Image))).GetComponent<Image> ();
		Body (enemy);
		// The tag picks the health component, and either one gets the child bar so that Bar can
		// read its fill.
		if (tag == "Enemy") enemy.AddComponent<IndividualEnemyHealth> ().healthimage = bar; else enemy.AddComponent<IndividualEnemyHealth1> ().healthimage = bar;
		return enemy;
	}

	// Child 1 holds the hidden object that a web's kill shows.
	protected static GameObject Body (GameObject enemy)
	{
		Program.Child (Program.Child (enemy, Make ("body")), Program.Hidden ("dying"));
		return enemy;
	}

	protected static float Bar (GameObject enemy)
	{
		// Falls back to IndividualEnemyHealth1 when the enemy has no IndividualEnemyHealth.
		return (enemy.GetComponent<IndividualEnemyHealth> ()?.healthimage ?? enemy.GetComponent<IndividualEnemyHealth1> ().healthimage).fillAmount;
	}

	protected static float Bar (string name) { return GameObject.Find (name).GetComponent<Image> ().fillAmount; }

	protected static void Touch (GameObject target, GameObject other, string message = "OnTriggerEnter")
	{
		target.SendMessage (message, other.GetComponent<Collider> ());
	}

	protected static void Hit (GameObject target, GameObject other) { target.SendMessage ("OnCollisionEnter", new Collision (other)); }

	protected static bool Playing (GameObject o, string state) { return o.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).IsName (state); }
}
