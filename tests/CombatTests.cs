/*
 * Drives the game's combat scripts in the test host. Each test loads a level and builds the
 * objects a script needs by name, tag and component, using helpers inherited from GameTest. It
 * then advances simulated time and fires contacts between objects. The asserts read health bars,
 * animation states and counters. Many results live in static fields, so tests read them directly:
 * the kill counters, EnemyDead, isDead and the punch and kick flags. Local builders make the three
 * sound objects, a tagged boss with a head child, and a gunman on a two-point spline.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using FluffyUnderware.Curvy;
using FluffyUnderware.Curvy.Controllers;
using Xunit;

public class CombatTests : GameTest
{
	/// <summary>
	/// Makes one AudioSource object under each of the three sound names. The melee tests call this
	/// before any touch, so objects by those names exist when a hit lands.
	/// </summary>
	static void Sounds ()
	{
		foreach (string name in new[] { "SpiderPunchSound", "SpiderKickSound", "MonsterPunchSound" }) Make (name, typeof (AudioSource));
	}

	/// <summary>
	/// Builds a boss tagged "octavious" with animator, rigidbody, capsule collider and audio
	/// source, plus a child named "head". The result goes through Body, whose return value is the
	/// boss handed back.
	/// </summary>
	static GameObject Boss ()
	{
		GameObject boss = Make ("boss", typeof (Animator), typeof (Rigidbody), typeof (CapsuleCollider), typeof (AudioSource));
		boss.tag = "octavious";
		Program.Child (boss, Make ("head"));
		return Body (boss);
	}

	/// <summary>
	/// Looks the image up by name on every read, so it returns whatever the scene holds under
	/// EnemyHealth at that moment.
	/// </summary>
	static Image EnemyBar { get { return GameObject.Find ("EnemyHealth").GetComponent<Image> (); } }

	/// <summary>
	/// Five ReduceEnemyHealth messages. EnemyHealthAndKillCounts expects an ordinary enemy to be
	/// dead after them, so five is the number of these hits a bar takes.
	/// </summary>
	static void Kill (GameObject enemy)
	{
		for (int hit = 0; hit < 5; hit++) enemy.SendMessage ("ReduceEnemyHealth");
	}

	[Fact]
	public void PlayerMelee ()
	{
		Level (1);
		Sounds ();
		GameObject robber = Enemy (), fist = Make ("fist", typeof (BoxCollider));
		fist.AddComponent<RightPunch> ();
		// One frame before the punch, so the newly added scripts get their first frame.
		Run (0.02f);
		Program.hands.Punch ();
		Run (0.02f);
		// The first punch is expected to play RightPunch and to leave the punch button
		// non-interactable while it lasts.
		Assert.True (Playing (Player, "RightPunch"));
		Assert.False (Program.hands.punch.interactable);
		// Both touches of the same fist count, and together they bring the robber's bar to 0.8.
		Touch (fist, robber);
		Touch (fist, robber);
		Assert.Equal (0.8f, Bar (robber), 3);
	}

	[Fact]
	public void PunchesAlternateKicksComeFromTheKeyAndTheHitWindowLastsTwoSeconds ()
	{
		Level (1);
		MyAnimationsHandler hands = Program.hands;
		// Two punches in a row: the second is expected to play LeftPunch, so punches alternate
		// sides.
		hands.Punch ();
		hands.Punch ();
		Run (0.02f);
		Assert.True (Playing (Player, "LeftPunch"));
		Assert.False (hands.punch.interactable);
		// K is pressed for the next frame only. The kick animation and the static KickOccured flag
		// are checked together.
		Input.PressKey (KeyCode.K);
		Run (0.02f);
		Assert.True (Playing (Player, "RightKick") && MyAnimationsHandler.KickOccured);
		// 1.92 seconds after the kick, the window is still open. Kick stays blocked, while punch
		// is usable again.
		Run (1.9f);
		Assert.True (MyAnimationsHandler.KickOccured);
		Assert.False (hands.kick.interactable);
		Assert.True (hands.punch.interactable);
		// 0.12 seconds more takes the time to 2.04 seconds, past the two-second window, and both
		// static flags must have cleared.
		Run (0.12f);
		Assert.False (MyAnimationsHandler.KickOccured || MyAnimationsHandler.punchoccured);
	}

	[Fact]
	public void MeleeDoesNothingOnceThePlayerIsDead ()
	{
		Level (1);
		// Setting the static isDead flag directly is enough for the melee code to refuse both the
		// punch and the K key.
		PlayerHealthHandler.isDead = true;
		Program.hands.Punch ();
		Input.PressKey (KeyCode.K);
		Run (0.02f);
		Assert.False (MyAnimationsHandler.punchoccured || MyAnimationsHandler.KickOccured);
		Assert.False (Playing (Player, "RightPunch") || Playing (Player, "RightKick"));
	}

	[Fact]
	public void KicksHitBossMinionsAndEnemy2 ()
	{
		Level (1);
		Sounds ();
		// The minion is reached through a hand collider tagged Minions. The animator sits on the
		// hand's parent, not on the hand.
		GameObject boss = Boss (), gangster = Enemy ("Enemy2"), minion = Make ("minion", typeof (Animator)), hand = Make ("hand", typeof (BoxCollider));
		hand.tag = "Minions";
		hand.transform.parent = minion.transform;
		Make ("Enemy", typeof (SphereCollider)).tag = "Enemy";
		GameObject foot = Make ("foot", typeof (BoxCollider)), leg = Make ("leg", typeof (BoxCollider));
		foot.AddComponent<KickScript> ();
		leg.AddComponent<PlayerKick> ();
		Run (0.02f);
		Program.hands.Kick ();
		// The foot (KickScript) and the leg (PlayerKick) both hit the shared enemy bar. Readings
		// of 0.98 then 0.90 mean the leg's hit is worth 0.08, where the foot's is 0.02.
		Touch (foot, boss);
		Assert.Equal (0.98f, EnemyBar.fillAmount, 3);
		Touch (leg, boss);
		Assert.Equal (0.90f, EnemyBar.fillAmount, 3);
		// Kicking the hand disables the animator on its parent minion.
		Touch (foot, hand);
		Assert.False (minion.GetComponent<Animator> ().enabled);
		Touch (foot, gangster);
		Assert.Equal (0.8f, Bar (gangster), 3);
	}

	[Fact]
	public void WebShooting ()
	{
		Level (1);
		// Firing starts with the player's sound and a particle clone. The web clone itself is
		// expected only after more than 0.2 seconds.
		Program.hands.InstantiateWeb ();
		Run (0.2f);
		Assert.True (Player.GetComponent<AudioSource> ().isPlaying);
		Assert.NotNull (GameObject.Find ("WebParticles(Clone)"));
		Assert.Null (GameObject.Find ("Web(Clone)"));
		Run (0.2f);
		GameObject web = GameObject.Find ("Web(Clone)"), robber = Enemy ();
		Assert.NotNull (web);
		// One web hit takes the robber's bar to 0.8 and leaves a WebHit clone. The web is
		// destroyed within a frame, which the last assert checks through Unity's destroyed-object
		// truth test.
		Hit (web, robber);
		Assert.Equal (0.8f, Bar (robber), 3);
		Assert.NotNull (GameObject.Find ("WebHit(Clone)"));
		Run (0.02f);
		Assert.False (web);
	}

	[Fact]
	public void WebsFlyForwardEveryPointThreeSecondsWhileHeldAndLiveTwoSeconds ()
	{
		Level (1);
		// The player is turned toward (1, 0, 10) before firing, which fixes the heading the web
		// flies along.
		Player.transform.LookAt (new Vector3 (1, 0, 10));
		Program.hands.InstantiateWeb ();
		Run (0.34f);
		GameObject web = GameObject.Find ("Web(Clone)");
		Vector3 start = web.transform.position;
		Run (0.02f);
		// In one 0.02 s frame the web is expected to move 10 units along x.
		Assert.Equal (10, (web.transform.position - start).x, 3);
		// Releasing stops new webs. The one already fired is still alive 1.9 s later and gone 0.2
		// s after that, and no web clone exists 0.4 s further on.
		Program.hands.InstantiateWeboff ();
		Run (1.9f);
		Assert.True (web);
		Run (0.2f);
		Assert.False (web);
		Run (0.4f);
		Assert.Null (GameObject.Find ("Web(Clone)"));
	}

	[Fact]
	public void WebsWearDownTheBossKillAtPointZeroFiveAndHurtThePlayer ()
	{
		Level (1);
		GameObject boss = Boss (), gangster = Enemy ("Enemy2");
		GameObject web = Program.hands.web;
		// Worked case: 0.06 minus one web's 0.025 gives 0.035. That is already under the 0.05
		// named in the test, so the next web kills, plays Death and sets the bar to 0.
		EnemyBar.fillAmount = 0.06f;
		Hit (Object.Instantiate (web, Vector3.zero, Quaternion.identity), boss);
		Assert.Equal (0.035f, EnemyBar.fillAmount, 3);
		Assert.False (EnemyHealthHandler.EnemyDead);
		Hit (Object.Instantiate (web, Vector3.zero, Quaternion.identity), boss);
		Assert.True (EnemyHealthHandler.EnemyDead && Playing (boss, "Death"));
		Assert.Equal (0, EnemyBar.fillAmount);
		// A web on the player takes 0.05 off the PlayerHealth bar.
		Hit (Object.Instantiate (web, Vector3.zero, Quaternion.identity), Player);
		Assert.Equal (0.95f, Bar ("PlayerHealth"), 3);
		// With the gangster's own bar at 0.2, one web kills it. The kill is counted on
		// enemieskilledd, not on EnemiesKilled.
		gangster.GetComponent<IndividualEnemyHealth1> ().healthimage.fillAmount = 0.2f;
		Hit (Object.Instantiate (web, Vector3.zero, Quaternion.identity), gangster);
		Assert.True (gangster.GetComponent<IndividualEnemyHealth1> ().isDead);
		Assert.Equal (1, GamePlayMenuHandler.enemieskilledd);
	}

	[Fact]
	public void WebCountersAndSpin ()
	{
		Level (1);
		var counter = Make ("counter").AddComponent<counterr> ();
		counter.web = Make ("web");
		counter.webforoct = Make ("webforoct");
		counter.webforven = Make ("webforven");
		GameObject spinner = Make ("spinner");
		spinner.AddComponent<rotationweb> ();
		Make ("webs").AddComponent<Numberofwebs> ();
		Run (0.02f);
		// After its first frame, Numberofwebs has set the static webb counter to 20.
		Assert.Equal (20, MyAnimationsHandler.webb);
		Make ("last webs").AddComponent<Numberofwebslast> ();
		// Ten increments bring webb from 20 to 10, with web still on and webforven off. Four more
		// turn web off.
		for (int i = 0; i < 10; i++) counter.increment ();
		Run (1);
		Assert.Equal (10, MyAnimationsHandler.webb);
		Assert.False (counter.webforven.activeSelf);
		Assert.True (counter.web.activeSelf);
		for (int i = 0; i < 4; i++) counter.increment ();
		Run (0.02f);
		Assert.False (counter.web.activeSelf);
		// The spinner is pitched down 72.8 degrees after the 1.04 seconds run since it was made,
		// which is 70 degrees a second.
		Assert.Equal (-System.Math.Sin (72.8 * System.Math.PI / 180), spinner.transform.forward.y, 2);
	}

	[Fact]
	public void EnemyHealthAndKillCounts ()
	{
		Level (1);
		GameObject robber = Enemy (), gangster = Enemy ("Enemy2");
		Run (0.02f);
		Kill (robber);
		Kill (gangster);
		Assert.True (robber.GetComponent<IndividualEnemyHealth> ().isDead && Playing (robber, "Death"));
		// Each kill lands on its own counter: the robber on EnemiesKilled and the Enemy2 gangster
		// on enemieskilledd.
		Assert.Equal (1, GamePlayMenuHandler.EnemiesKilled);
		Assert.Equal (1, GamePlayMenuHandler.enemieskilledd);
		// One frame after death, the robber has lost both its rigidbody and its collider.
		Run (0.02f);
		Assert.Null (robber.GetComponent<Rigidbody> ());
		Assert.Null (robber.GetComponent<Collider> ());
	}

	[Fact]
	public void DeadGangsterStopsAfterTwoSecondsAndTheRobberCarriesTheBag ()
	{
		Level (1);
		GameObject gangster = Enemy (), robber = Enemy (), bag = Make ("bag"), loc = Make ("loc");
		gangster.transform.position = new Vector3 (1000, 0, 0);
		gangster.AddComponent<GangSterHandler> ();
		gangster.AddComponent<NavMeshAgent> ();
		gangster.AddComponent<intellegentFollower> ();
		// for_enemydeath gets the gangster's own health image, so Kill drains the bar it watches.
		gangster.AddComponent<for_enemydeath> ().healthimage = gangster.GetComponent<IndividualEnemyHealth> ().healthimage;
		Make ("diamonds").transform.parent = bag.transform;
		// The diamonds start hidden under the bag. The robber's death is expected to show them and
		// to parent the bag to the robber.
		GameObject.Find ("diamonds").SetActive (false);
		loc.transform.position = new Vector3 (1, 2, 3);
		var carried = bag.AddComponent<diamondbagscript> ();
		carried.robber = robber;
		carried.loc = loc.transform;
		Run (0.02f);
		Kill (gangster);
		Kill (robber);
		// The gangster's scripts stay enabled 1.9 s after the kill. By 2.1 s they, the follower
		// and the nav agent are all off, with Death1 playing.
		Run (1.9f);
		Assert.True (gangster.GetComponent<GangSterHandler> ().enabled);
		Run (0.2f);
		Assert.False (gangster.GetComponent<GangSterHandler> ().enabled || gangster.GetComponent<intellegentFollower> ().enabled || gangster.GetComponent<NavMeshAgent> ().enabled);
		Assert.True (Playing (gangster, "Death1"));
		Assert.True (bag.transform.GetChild (0).gameObject.activeSelf);
		Assert.Same (robber.transform, bag.transform.parent);
	}

	/// <summary>
	/// Builds a shooter with script T. For octaviousGangsters the body is Enemy2, otherwise a plain
	/// Enemy. It gets audio, a nav agent and a disabled SplineController on a new spline whose
	/// points run from the origin to z = 100.
	/// </summary>
	static GameObject Gunman<T> (Vector3 at) where T : Component
	{
		GameObject gunman = Enemy (typeof (T) == typeof (octaviousGangsters) ? "Enemy2" : "Enemy");
		gunman.AddComponent<AudioSource> ();
		gunman.AddComponent<NavMeshAgent> ();
		gunman.transform.position = at;
		var spline = Make ("spline").AddComponent<CurvySpline> ();
		Make ("a").transform.parent = spline.transform;
		Make ("b").transform.parent = spline.transform;
		GameObject.Find ("b").transform.position = new Vector3 (0, 0, 100);
		gunman.AddComponent<SplineController> ().Spline = spline;
		gunman.GetComponent<SplineController> ().enabled = false;
		gunman.AddComponent<T> ();
		return gunman;
	}

	[Fact]
	public void EnemyGunmenAndBullets ()
	{
		Level (1);
		GameObject robber = Gunman<RobberHandler> (new Vector3 (25, 0, 10));
		RobberHandler gun = robber.GetComponent<RobberHandler> ();
		// Muzzle, bullet and spark are hidden templates. RobberFire is expected to show the muzzle
		// and leave a "bullet(Clone)" in the scene.
		gun.spawnPoint = robber.transform;
		gun.muzzle = Program.Hidden ("muzzle");
		gun.bullet = Program.Hidden ("bullet", typeof (AudioSource));
		gun.bullet.AddComponent<MoveBulletEnemy> ().effect = Program.Hidden ("spark");
		Run (0.02f);
		// The player entering the robber's trigger makes it fire and turn to face -x within one
		// frame.
		Touch (robber, Player);
		Run (0.02f);
		Assert.True (Playing (robber, "Fire"));
		Assert.Equal (-1, robber.transform.forward.x, 3);
		// Forced back to Aim, the robber is still aiming 1.9 s later and firing again by 2.1 s.
		robber.GetComponent<Animator> ().Play ("Aim");
		Run (1.9f);
		Assert.True (Playing (robber, "Aim"));
		Run (0.2f);
		Assert.True (Playing (robber, "Fire"));
		gun.RobberFire ();
		Assert.True (gun.muzzle.activeSelf);
		GameObject bullet = GameObject.Find ("bullet(Clone)");
		// After 0.82 s of flight the bullet is within one unit of the player, and its hit costs
		// the player bar 0.05.
		Run (0.82f);
		Assert.True (Vector3.Distance (Player.transform.position, bullet.transform.position) < 1);
		Hit (bullet, Player);
		Assert.Equal (0.95f, Bar ("PlayerHealth"), 3);
		GameObject boss = Boss ();
		// At 0.05 on the boss bar, one enemy bullet is enough to kill the boss.
		EnemyBar.fillAmount = 0.05f;
		Hit (Object.Instantiate (gun.bullet, Vector3.zero, Quaternion.identity), boss);
		Assert.True (EnemyHealthHandler.EnemyDead && Playing (boss, "Death"));
		// The player leaving the trigger restarts the spline controller and the walk.
		Touch (robber, Player, "OnTriggerExit");
		Assert.True (robber.GetComponent<SplineController> ().enabled && Playing (robber, "Walk"));
	}

	[Fact]
	public void GangstersHoldOnTheirPathFollowersAndMinionsChaseAndFireUpClose ()
	{
		Level (1);
		// The gangster stands at z 50, the follower at z 100 and the minion at z 15. These
		// distances decide who runs and who fires.
		GameObject gangster = Gunman<octaviousGangsters> (new Vector3 (0, 0, 50));
		GameObject follower = Gunman<intellegentFollower> (new Vector3 (0, 0, 100));
		GameObject minion = Make ("minion", typeof (Animator));
		minion.AddComponent<minions> ().agent = minion.AddComponent<NavMeshAgent> ();
		minion.transform.position = new Vector3 (0, 0, 15);
		Run (0.02f);
		Touch (gangster, Player);
		Run (0.02f);
		Assert.True (Playing (gangster, "Fire"));
		// The gangster's spline speed drops to 0 while the player is inside its trigger and
		// returns to 8 once the player leaves.
		Assert.Equal (0, gangster.GetComponent<SplineController> ().Speed);
		Touch (gangster, Player, "OnTriggerExit");
		Assert.Equal (8, gangster.GetComponent<SplineController> ().Speed);
		// At z 100 the follower runs to the player's position, while the minion at z 15 is close
		// enough to fire.
		Assert.True (Playing (follower, "Run"));
		Assert.Equal (Player.transform.position, follower.GetComponent<NavMeshAgent> ().destination);
		Assert.True (Playing (minion, "Fire"));
		// Swapping the two distances swaps the behaviours.
		follower.transform.position = new Vector3 (0, 0, 15);
		minion.transform.position = new Vector3 (0, 0, 100);
		Run (0.02f);
		Assert.True (Playing (follower, "Fire") && Playing (minion, "Run"));
	}

	[Fact]
	public void OctaviousFiresOnlyAfterEnoughKills ()
	{
		Level (1);
		GameObject boss = Boss (), twin = Boss ();
		boss.AddComponent<NavMeshAgent> ();
		twin.AddComponent<NavMeshAgent> ();
		var first = boss.AddComponent<OctaviousManager> ();
		var second = twin.AddComponent<OctaviousManager1> ();
		// Both managers share one hidden health bar, car, spawn point and pair of templates.
		first.health = second.health = Program.Hidden ("OctaviousHealth", typeof (Image));
		first.car = second.car = Make ("Car", typeof (Rigidbody));
		first.spawnPoint = second.spawnPoint = boss.transform;
		first.bullet = second.bullet = Program.Hidden ("shot");
		first.muzzle = second.muzzle = Program.Hidden ("flash");
		// Two kills on EnemiesKilled start OctaviousManager1 firing, but not OctaviousManager.
		// That one follows enemieskilledd, and at 11 it fires and shows its health bar.
		GamePlayMenuHandler.EnemiesKilled = 2;
		Run (0.1f);
		Assert.True (Playing (twin, "Fire") && !Playing (boss, "Fire"));
		GamePlayMenuHandler.enemieskilledd = 11;
		Run (0.1f);
		Assert.True (Playing (boss, "Fire") && first.health.activeSelf);
		// A direct OcatviousFire call clones both the shot and the flash templates.
		first.OcatviousFire ();
		Assert.NotNull (GameObject.Find ("shot(Clone)"));
		Assert.NotNull (GameObject.Find ("flash(Clone)"));
	}

	[Fact]
	public void MonsterPunchesHurtThePlayer ()
	{
		Level (1);
		Sounds ();
		GameObject fist = Make ("fist"), claw = Make ("claw");
		fist.AddComponent<PunchScript> ();
		claw.AddComponent<mutantpung> ().health = GameObject.Find ("PlayerHealth").GetComponent<Image> ();
		Run (0.02f);
		// PunchScript takes 0.01 off the player bar. mutantpung, given that same image, drains it
		// to 0 in one touch.
		Touch (fist, Player);
		Assert.Equal (0.99f, Bar ("PlayerHealth"), 3);
		Touch (claw, Player);
		Assert.Equal (0, Bar ("PlayerHealth"));
	}

	[Fact]
	public void BossFights ()
	{
		// UnLockLevels is set to 1 before level 2 loads, and the boss's death raises it to 2.
		PlayerPrefs.SetInt ("UnLockLevels", 1);
		GamePlayMenuHandler game = Level (2);
		Sounds ();
		GameObject boss = Boss (), foot = Make ("foot", typeof (BoxCollider));
		foot.AddComponent<KickScript> ();
		GameObject.Find ("EnemyHealth").AddComponent<EnemyHealthHandler> ();
		Run (0.02f);
		Program.hands.Kick ();
		// Kicks once per 0.02 s frame for at most 60 rounds and stops as soon as the static
		// EnemyDead flag is set. The cap bounds the test; it does not fix the hit count.
		for (int i = 0; i < 60 && !EnemyHealthHandler.EnemyDead; i++) {
			Touch (foot, boss);
			Run (0.02f);
		}
		Assert.True (EnemyHealthHandler.EnemyDead && Playing (boss, "Death"));
		Assert.Equal (2, PlayerPrefs.GetInt ("UnLockLevels"));
		// The level-complete panel is up within 3.1 s of the death.
		Run (3.1f);
		Assert.True (game.LevelCompleted.activeSelf);
	}

	[Fact]
	public void HulkWrecksTheBusUntilThePlayerArrivesThenChases ()
	{
		Level (1);
		GameObject hulk = Make ("Hulk", typeof (Animator), typeof (Rigidbody)), bus = Make ("PassengerBus", typeof (Rigidbody), typeof (SphereCollider));
		bus.tag = "PassengerBus";
		var wreck = bus.AddComponent<busController> ();
		wreck.Hulk = hulk;
		wreck.bushealth = Make ("BusHealth", typeof (Image)).GetComponent<Image> ();
		wreck.Cube = Program.Hidden ("Cube");
		var hulkHandler = hulk.AddComponent<HulkHandler> ();
		hulkHandler.PassengerBus = bus;
		hulkHandler.Player = Player;
		hulkHandler.MoveSpeed = 1;
		hulk.transform.position = new Vector3 (0, 0, 50);
		Make ("kick").AddComponent<hulkKick> ();
		// After 2.1 s of wrecking, the bus bar has only dropped into the range 0.99 to 0.999.
		Run (2.1f);
		Assert.InRange (wreck.bushealth.fillAmount, 0.99f, 0.999f);
		// A hulkKick touch gives the bus a z velocity of 0.1.
		Touch (GameObject.Find ("kick"), bus);
		Assert.Equal (0.1f, bus.GetComponent<Rigidbody> ().velocity.z, 3);
		// Once the player touches the bus, the hulk walks and the bus collider turns off. The
		// hulk, started at z 50, is expected at z 45 after 0.1 s.
		Touch (bus, Player);
		Run (0.1f);
		Assert.True (Playing (hulk, "Walk") && !bus.GetComponent<SphereCollider> ().enabled);
		Assert.Equal (45, hulk.transform.position.z, 3);
		// Touching the player leads to a RightHook within 0.6 s.
		Touch (hulk, Player);
		Run (0.6f);
		Assert.True (Playing (hulk, "RightHook"));
	}

	[Fact]
	public void LizardKingpongZombieAndVenomFight ()
	{
		Level (1);
		GameObject lizard = Make ("Lizard", typeof (Animator), typeof (Rigidbody)), school = Make ("SchoolBus", typeof (BoxCollider));
		var lizardHandler = lizard.AddComponent<LizardController> ();
		lizardHandler.SchoolBus = school;
		lizardHandler.Player = Player;
		lizardHandler.MoveSpeed = 1;
		var schoolBus = school.AddComponent<schoolBusHandler> ();
		schoolBus.Lizard = lizard;
		schoolBus.Schoolbushealth = Make ("SchoolBusHealth", typeof (Image)).GetComponent<Image> ();
		// The lizard starts as a child of the school bus and is then hidden. The touches below
		// must show it, unparent it and set it walking.
		lizard.transform.parent = school.transform;
		var entrance = Make ("entrance", typeof (BoxCollider)).AddComponent<lizardentrance> ();
		entrance.Lizard = lizard;
		GameObject kong = Make ("kong", typeof (Animator)), zombie = Make ("zombie", typeof (Animator));
		var kongHandler = kong.AddComponent<kingpongController> ();
		kongHandler.Player = Player;
		kongHandler.MoveSpeed = 20;
		kongHandler.car1 = Make ("car1");
		kongHandler.car2 = Make ("car2");
		kong.transform.position = new Vector3 (0, 0, 100);
		zombie.AddComponent<ZombieHulkHandler> ();
		Run (0.02f);
		lizard.SetActive (false);
		Touch (entrance.gameObject, Player);
		Touch (school, Player);
		// kong starts at z 100 with speed 20. A touch sets it walking and frees car1 from its
		// parent, and after 1 s more it hooks while the zombie idles.
		Touch (kong, Player);
		Touch (zombie, Player);
		Run (0.1f);
		Assert.True (lizard.activeSelf && Playing (lizard, "Walk") && lizard.transform.parent == null);
		Assert.Equal (5, lizard.transform.position.z, 3);
		Assert.True (Playing (kong, "Walk") && kongHandler.car1.transform.parent == null);
		Run (1);
		Assert.True (Playing (kong, "RightHook") && Playing (zombie, "Idle"));
	}

	[Fact]
	public void OctaviousBossBarEndsTheLevelAndVenomCongratulates ()
	{
		GamePlayMenuHandler game = Level (2);
		GameObject boss = Boss (), car = Make ("Car"), venom = Make ("Venom", typeof (Animator)), music = Make ("music", typeof (AudioSource));
		car.tag = "Car";
		GameObject.Find ("EnemyHealth").AddComponent<EnemyHealthHandler1> ();
		var sound = Make ("sound").AddComponent<SoundHandler> ();
		sound.myaudio = music.GetComponent<AudioSource> ();
		sound.fightingSound = new AudioClip ();
		var venomHandler = venom.AddComponent<Venomcontroller> ();
		venomHandler.agent = venom.AddComponent<NavMeshAgent> ();
		// Venom stands 50 units in front of the player, inside the 80 stopping distance. On the
		// first frame it plays Web and shows its bar, and the Car-tagged object is hidden.
		venomHandler.agent.stoppingDistance = 80;
		venomHandler.ehealth = Program.Hidden ("VenomBar");
		venomHandler.mhealth = Make ("VenomHealth", typeof (Image));
		venomHandler.congratulations = Program.Hidden ("Congratulations");
		venomHandler.trdpersoncam = Make ("cam");
		venomHandler.controlcanvas = Make ("controls");
		venomHandler.minimap = Make ("minimap");
		venom.transform.position = Player.transform.position + new Vector3 (0, 0, 50);
		Run (0.02f);
		Assert.False (car.activeSelf);
		Assert.True (Playing (venom, "Web") && venomHandler.ehealth.activeSelf);
		// Touching the boss with the sound object swaps the music clip to fightingSound.
		Touch (sound.gameObject, boss);
		Assert.Same (sound.fightingSound, sound.myaudio.clip);
		// Both bars go to 0 before one frame. The boss dies, its capsule collider turns off and
		// UnLockLevels becomes 2.
		EnemyBar.fillAmount = 0;
		venomHandler.mhealth.GetComponent<Image> ().fillAmount = 0;
		Run (0.02f);
		Assert.True (EnemyHealthHandler1.EnemyDead && Playing (boss, "Death"));
		Assert.False (boss.GetComponent<CapsuleCollider> ().enabled);
		Assert.Equal (2, PlayerPrefs.GetInt ("UnLockLevels"));
		// 4.1 s later, Venom's congratulations show, the minimap hides and the level-complete
		// panel is up.
		Run (4.1f);
		Assert.True (venomHandler.congratulations.activeSelf && !venomHandler.minimap.activeSelf);
		Assert.True (game.LevelCompleted.activeSelf);
	}

	[Fact]
	public void PlayerHealthAndGameOver ()
	{
		GamePlayMenuHandler game = Level (1);
		game.Ok ();
		// An empty player bar is enough for the next frame to set isDead and the animator's Dead
		// flag.
		GameObject.Find ("PlayerHealth").GetComponent<Image> ().fillAmount = 0;
		Run (0.02f);
		Assert.True (PlayerHealthHandler.isDead && Player.GetComponent<Animator> ().GetBool ("Dead"));
		// The dead player's capsule shrinks to height 0.1 and lies along Z (direction 2).
		Assert.Equal (0.1f, Player.GetComponent<CapsuleCollider> ().height);
		Assert.Equal (2, Player.GetComponent<CapsuleCollider> ().direction);
		GameObject failed = GameObject.Find ("PlayerHealth").GetComponent<PlayerHealthHandler> ().LevelFailedPanel;
		// The failed panel is still hidden at 3.92 s and shown by 4.12 s, with the map hidden.
		Run (3.9f);
		Assert.False (failed.activeSelf);
		Run (0.2f);
		Assert.True (failed.activeSelf && !game.map.activeSelf);
	}

	[Fact]
	public void WaterAndAWreckedBusEndTheGame ()
	{
		Level (1);
		GameObject failed = GameObject.Find ("PlayerHealth").GetComponent<PlayerHealthHandler> ().LevelFailedPanel;
		var bus = Make ("bus").AddComponent<busController> ();
		bus.bushealth = Make ("BusHealth", typeof (Image)).GetComponent<Image> ();
		bus.Cube = Program.Hidden ("Cube");
		// The start is 0.105: 0.1 plus one step of 0.2 × 0.02 = 0.004, plus 0.001. One call should
		// leave 0.101, above 0.1, and the second should cross it and show the failed panel and the
		// cube.
		bus.bushealth.fillAmount = 0.1f + 0.2f * 0.02f + 0.001f;
		bus.ReduceBusHealth ();
		Assert.False (failed.activeSelf);
		bus.ReduceBusHealth ();
		Assert.True (failed.activeSelf && bus.Cube.activeSelf);
		failed.SetActive (false);
		Make ("water").AddComponent<waterGameOver> ();
		// Water touching the player fails the level again and marks the player dead.
		Touch (GameObject.Find ("water"), Player);
		Assert.True (failed.activeSelf && PlayerHealthHandler.isDead);
	}
}
