// Level 1, the arena: the game manager and its HUD, the player and its weapons, the joysticks and
// the bomb button, the enemy creators with their prefabs, the four bosses, dots, black holes and
// small medusas, and the wave spawner. Art is blank placeholders named after what they show.
using System.Linq;
using System.Text;
using UnityEngine;

public static class ArenaLevel
{
	/// <summary>
	/// Counted by State, one FindGameObjectsWithTag call per entry, to report how many objects
	/// carry each tag; a tag that is on a prefab but not in this list does not appear in the state
	/// line.
	/// </summary>
	static readonly string[] Tags = { "Player", "Enimy", "BossEnemy", "dot", "spvehicle", "Bullets", "bomb", "movehelp", "shoothelp", "Bombhelp", "Joystick" };

	/// <summary>Built as a phone build is: the player reads the on-screen joysticks, not the keys.</summary>
	public static bool Touch;

	/// <summary>
	/// Builds the arena in one pass. The shared effect and sound prefabs come first so later
	/// prefabs can point at them. The player comes before the creators, and the wave spawner comes
	/// last because its fields take the creator instances made above.
	/// </summary>
	public static void Build()
	{
		// These three prefabs are shared by every enemy, dot, black hole, small medusa and boss
		// built below; sparks also goes to the player's respawn and death effects.
		Transform particle = Fx("particle"), sparks = Fx("sparks"), enemydies = Sound("enemydies");

		// Arena floor: its box gives the edges (x ±5, z ±3.3) to the vehicles that wrap.
		var floor = new GameObject("baseplane");
		floor.transform.position = new Vector3(0, -0.5f, 0);
		// The wrap edges come from this collider's bounds through BaseProperty, so changing this
		// size also moves where the vehicles wrap.
		floor.AddComponent<BoxCollider>().size = new Vector3(10, 0.1f, 6.6f);
		floor.AddComponent<Renderer>();
		floor.AddComponent<loadbg>();
		floor.AddComponent<BaseProperty>();
		// The same collider is handed as Base to the dot, black hole and small medusa scripts.
		var ground = floor.GetComponent<Collider>();

		var camera = new GameObject("cameractrl");
		camera.transform.position = new Vector3(0, 8, 0);
		// A 90 degree pitch points the camera straight down from height 8, so the arena's x–z
		// plane fills the view and y is height.
		camera.transform.rotation = Quaternion.Euler(90, 0, 0);
		camera.AddComponent<camerashake>();
		camera.AddComponent<AudioListener>();
		camera.AddComponent<Soundonoff>();

		// Joysticks: the parent is what pause hides and game over removes.
		var joystick = new GameObject("joystick") { tag = "Joystick" };
		MakeJoystick(joystick, "movejoystick", new Vector3(0, 0, 0), new Rect(20, 20, 170, 170));
		// An anchor x of 1 is the right edge, and the inset x of -190 with a width of 170 leaves
		// the stick 20 px from that edge, mirroring the left stick's 20 px margin.
		MakeJoystick(joystick, "rotatejoystick", new Vector3(1, 0, 0), new Rect(-190, 20, 170, 170));

		var bombPrefab = Look(Engine.Prefab("bomb"), "bomb");
		bombPrefab.tag = "bomb";
		Sphere(bombPrefab, 0.5f);
		bombPrefab.AddComponent<Rigidbody>();
		var blast = bombPrefab.AddComponent<bomb>();
		// The same radius, speed and Alpha trio is set on the small medusa's dotbomb (4, 8) and on
		// each boss explosion (3, 6); the player's bomb has the largest values.
		blast.radius = 24; blast.speed = 30; blast.Alpha = 1;

		var bombButton = new GameObject("bombbutton");
		var bombTex = bombButton.AddComponent<GUITexture>();
		bombTex.texture = Parts.Tex("bombbutton");
		var bombPlace = bombButton.AddComponent<flobjectdisplay>();
		// All three layouts anchor at the right edge of the viewport. Layout 1 is an 80 px button
		// ending 30 px from that edge (-110 + 80), and layouts 2 and 3 are a 110 px button ending
		// 40 px from it.
		bombPlace.scr1pos = bombPlace.scr2pos = bombPlace.scr3pos = new Vector3(1, 0, 0);
		bombPlace.scr1rect = new Rect(-110, 150, 80, 80);
		bombPlace.scr2rect = bombPlace.scr3rect = new Rect(-150, 210, 110, 110);
		var bombText = bombButton.AddComponent<GUIText>();
		// One GUIText goes to both newbomb and bombbutton as textBoxLeft, so both scripts address
		// the same label.
		bombButton.AddComponent<newbomb>().textBoxLeft = bombText;
		// Fill gives any still-empty public style, skin or texture field a placeholder. The fields
		// set after it are a prefab, a sound and a label, none of which Fill touches.
		var bombs = Parts.Fill(bombButton.AddComponent<bombbutton>());
		bombs.bomb_prefab = bombPrefab.transform;
		bombs.bombsound = Sound("bombsound");
		bombs.textBoxLeft = bombText;

		var notice = new GameObject("flashingtext");
		notice.transform.position = new Vector3(0.5f, 0.6f, 0);
		var noticeTex = notice.AddComponent<GUITexture>();
		noticeTex.pixelInset = new Rect(-160, -40, 320, 80);
		var flash = notice.AddComponent<flashingtext>();
		flash.flashingTex = new Texture[] { Parts.Tex("notice_none"), Parts.Tex("notice_almost"), Parts.Tex("notice_bossdestroyed"),
			Parts.Tex("notice_newweapon"), Parts.Tex("notice_extrabomb"), Parts.Tex("notice_extralife"), Parts.Tex("notice_6") };
		// The GUITexture starts on the first notice texture; the other indices are left for
		// flashingtext to pick, so reordering the array changes what each index shows.
		noticeTex.texture = flash.flashingTex[0];

		var social = new GameObject("SocialStandin");
		social.AddComponent<SocialStandin>();

		var manager = new GameObject("GameManager");
		manager.AddComponent<Achievementmanager>();
		var gm = Parts.Fill(manager.AddComponent<gamemanager>());
		gm.hsupdate = manager.AddComponent<HScontroller>();
		gm.postmessaage = social;
		gm.joystick = joystick;
		gm.flasshingtext = flash;
		gm.plrsound = Sound("playerrespawn");
		// Each set holds ten textures where index i is named set plus i; for example,
		// numTextures[3] is "hsdigit3".
		gm.numTextures = Parts.Digits("hsdigit");
		gm.numTextures1 = Parts.Digits("scoredigit");
		gm.numTextures2 = Parts.Digits("lifedigit");
		// The help rects are fractions of the screen size read once here. On an 800 by 480 screen,
		// movehelp sits at x 16, y 168 and is 176 wide and 48 tall; a later size change does not
		// move it.
		float w = Screen.width, h = Screen.height;
		gm.movehelp = Help("movehelp", new Rect(w * 0.02f, h * 0.35f, w * 0.22f, h * 0.1f));
		gm.shoothelp = Help("shoothelp", new Rect(w * 0.76f, h * 0.35f, w * 0.22f, h * 0.1f));
		gm.Bombhelp = Help("Bombhelp", new Rect(w * 0.6f, h * 0.55f, w * 0.22f, h * 0.1f));

		// The player: the root moves, _player is the animated body, playerplane turns to aim.
		var player = Engine.Prefab("Player");
		player.tag = "Player";
		Sphere(player, 0.25f);
		var body = Child(player, "_player", Vector3.zero);
		Look(body, "ship").AddComponent<Tileanimation>().uvAnimationTileX = 2;
		var plane = Look(Child(player, "playerplane", Vector3.zero), "gun");
		var launcher = Child(plane, "bulletlauncher", new Vector3(0, 0, 0.3f));
		var field = Look(Child(player, "PlayerField", Vector3.zero), "shield");
		var move = Parts.Fill(player.AddComponent<playermovement>());
		move._player = body.transform;
		var gun = player.AddComponent<rotategun>();
		gun.bulletlauncher = launcher;
		gun.playerplane = plane;
		gun.NormalNextfireTime = 0.15f;
		gun.FastNextfireTime = 0.12f;
		gun.ExtreamFastNextfireTime = 0.2f;
		// Touch is read only when Build runs, so setting it afterwards takes effect at the next
		// arena build.
		move.RunonMobile = gun.RunonMobile = Touch;
		var respawn = player.AddComponent<playerRespawn>();
		respawn._radius = 1;
		respawn.playerplane = plane.transform;
		respawn.PlayerField = field.transform;
		// All four odd slots hold one and the same debris prefab, and all four even slots hold the
		// shared sparks.
		respawn.particle1 = respawn.particle3 = respawn.particle5 = respawn.particle7 = Fx("shipdebris");
		respawn.particle2 = respawn.particle4 = respawn.particle6 = respawn.particle8 = sparks;
		var dies = Engine.Prefab("playerdies");
		dies.AddComponent<AudioSource>();
		dies.AddComponent<destroysound>();
		var die = dies.AddComponent<playerdie>();
		die.particle1 = particle; die.particle2 = sparks;
		respawn.playerdies = dies.transform;

		var shots = launcher.AddComponent<bullet>();
		shots.speed = 10;
		shots.bulletsound = Sound("bulletsound");
		// Shot returns the Rigidbody, which is the type these bullet fields hold; the bool decides
		// only whether TimedDestroy is added.
		shots.projectile = Shot("Normalbullet", true);
		shots.largebullet = Shot("Largebullet", true);
		shots.backWordNormalbullet = Shot("Backwardbullet", true);
		// The code gives these no velocity: they stay where they are fired and go after 1.5 s.
		shots.GuidedBullet1 = Shot("Guidedbullet1", false);
		shots.GuidedBullet2 = Shot("Guidedbullet2", false);
		shots.RainbowBulletBlue = Shot("RainbowBulletBlue", false);
		shots.RainbowBulletlime = Shot("RainbowBulletlime", false);
		shots.RainbowBulletwhite = Shot("RainbowBulletwhite", false);
		shots.RainbowBulletpink = Shot("RainbowBulletpink", true);
		shots.RainbowBulletpurple = Shot("RainbowBulletpurple", true);
		shots.plasmabullet = Shot("Plasmabullet", true);
		shots.mau5laser = Shot("Mau5headbullet", true);
		// gm.PLAYER references the prefab built here, not the copy that Instantiate makes below.
		gm.PLAYER = player.transform;
		// The field is static, so it is reset on each build to match the origin where the copy
		// below is placed.
		gamemanager.PlayerLastPlace = Vector3.zero;
		Object.Instantiate(player, Vector3.zero, Quaternion.identity);

		// The wave enemies, under the names the black hole compares; each moves at its moveSpeed,
		// in units a second.
		var square = Creator<squareEnimy>("1_square_enimy");
		// The points figure goes to the prefab's createparticle_ondestroy; the seven kinds here
		// are worth 25, 50, 100, 300, 500, 300 and 500.
		square.pref = Enemy("enemy_square", 25, particle, sparks, enemydies);
		square.moveSpeed = 1f;
		var triangle = Creator<triangleEnimy>("2_traingle_enimy");
		triangle.pref = Enemy("enemy_trangle", 50, particle, sparks, enemydies);
		triangle.moveSpeed = 1f;
		var circle = Creator<circleEnimy>("3_circle_enimy");
		circle.pref = Enemy("enemy_circle", 100, particle, sparks, enemydies);
		circle.moveSpeed = 1f;
		var flower = Creator<flowerEnimy>("4_flower_enimy");
		flower.pref = Enemy("enemy_flower", 300, particle, sparks, enemydies);
		flower.moveSpeed = 1f;
		var hexagon = Creator<hexagonEnimy>("5_hexagon_enimy");
		hexagon.pref = Enemy("enemy_hexagon", 500, particle, sparks, enemydies);
		hexagon.moveSpeed = 1f;
		var starship = Creator<starshipEnimy>("6_starship_enimy");
		starship.pref = Enemy("enemy_starship", 300, particle, sparks, enemydies);
		starship.moveSpeed = 1f;
		var orbs = Creator<redorbsEnemy>("redorbs");
		orbs.pref = Enemy("Redorbs", 500, particle, sparks, enemydies);
		orbs.moveSpeed = 1f;

		// Dots, from 100 s on.
		var dot = Look(Engine.Prefab("dot"), "dot");
		dot.tag = "dot";
		Sphere(dot, 0.15f);
		dot.AddComponent<PlayerKillZone>();
		var dotLife = dot.AddComponent<dotsenimylife>();
		dotLife.points = 150;
		dotLife.enimydies = enemydies;
		var dotFx = dot.AddComponent<createparticle_ondestroy>();
		dotFx.particle1 = particle; dotFx.particle2 = sparks; dotFx.enimmdies = enemydies;
		var dots = Creator<dotscreator>("dotscreator");
		// The dot script lives on the creator's own object and gets the prefab, speed and floor
		// collider from here.
		dots.dotScript = dots.gameObject.AddComponent<dotenimy>();
		dots.dotScript.pref = dot.transform;
		dots.dotScript.moveSpeed = 1f;
		dots.dotScript.Base = ground;

		// Special enemies, from 300 s on: black holes and small medusas in turn.
		var special = Creator<specialEnemycreator>("specialEnemycreator");
		special.blackholeappears = Fx("blackholeappears");
		special.blackhole = special.gameObject.AddComponent<blackholeenemy>();
		special.blackhole.Base = ground;
		// Each call builds a separate prefab with its own swirl, bar, eaten visuals and eaten
		// player, so the two holes share nothing but the particle and sparks prefabs.
		special.blackhole.pref1 = BlackHole("blackhole1", particle, sparks);
		special.blackhole.pref2 = BlackHole("blackhole2", particle, sparks);
		special.smallMedusaScript = special.gameObject.AddComponent<smallmedusa>();
		special.smallMedusaScript.Base = ground;
		special.smallMedusaScript.moveSpeed = 1f;
		special.smallMedusaScript.pref = SmallMedusa(particle, sparks, enemydies);

		// Bosses.
		var squareBoss = Creator<SquareBossEnimy>("squareboss");
		squareBoss.moveSpeed = 1f;
		squareBoss.pref = SquareBoss(particle, sparks);
		var triangleBoss = Creator<TriangleBossEnimy>("triangleboss");
		triangleBoss.moveSpeed = 1f;
		triangleBoss.pref = TriangleBoss(particle, sparks);
		var facemen = Creator<FacemenBossenimy>("facemenboss");
		facemen.moveSpeed = 1f;
		facemen.pref = Facemen(particle, sparks);
		var medusa = Creator<BigmedusaBoss>("bigmedusaboss");
		medusa.moveSpeed = 1f;
		medusa.pref = BigMedusa(particle, sparks);

		// Only the six wave creators and the four boss creators are assigned here; the dots and
		// special creators act from their own objects.
		var waves = new GameObject("EnemySpawner").AddComponent<EnemySpwanController>();
		waves.squareScript = square;
		waves.triangleScript = triangle;
		waves.circleScript = circle;
		waves.flowerScript = flower;
		waves.hexagonScript = hexagon;
		waves.starshipScript = starship;
		waves.squareBossScript = squareBoss;
		waves.triangleBossScript = triangleBoss;
		waves.facemenBossScript = facemen;
		waves.bigmedusaBossScript = medusa;
	}

	// ---- the prefabs ----

	static Transform Enemy(string name, int points, Transform particle, Transform sparks, Transform dies)
	{
		// The prefab and its texture share one name, and the Enimy tag is what State groups and
		// counts.
		var e = Look(Engine.Prefab(name), name);
		e.tag = "Enimy";
		Sphere(e, 0.25f);
		e.AddComponent<PlayerKillZone>();
		var fx = e.AddComponent<createparticle_ondestroy>();
		fx.particle1 = particle; fx.particle2 = sparks; fx.enimmdies = dies; fx.points = points;
		return e.transform;
	}

	/// <summary>A shot of the player's: moving ones leave with the arena, still ones after 1.5 s.</summary>
	static Rigidbody Shot(string name, bool moves)
	{
		var b = Look(Engine.Prefab(name), name);
		b.tag = "Bullets";
		Sphere(b, 0.1f);
		// Only the prefab named Mau5headbullet gets mau5bullet; every other shot gets
		// destroyprefab instead.
		if (name == "Mau5headbullet") b.AddComponent<mau5bullet>();
		else b.AddComponent<destroyprefab>();
		if (!moves) b.AddComponent<TimedDestroy>();
		return b.AddComponent<Rigidbody>();
	}

	static Transform BlackHole(string name, Transform particle, Transform sparks)
	{
		var h = Look(Engine.Prefab(name), name);
		h.tag = "spvehicle";
		Sphere(h, 0.4f);
		// The Rigidbody is kinematic, so physics does not move the hole; its own scripts do.
		h.AddComponent<Rigidbody>().isKinematic = true;
		var life = h.AddComponent<blackholelife>();
		life.points = 1000;
		life.cubecolor = h;
		// As with the bosses and the small medusa, index 0 is the normal look and index 1 is the
		// hit look.
		life.textures = new Texture[] { Parts.Tex(name), Parts.Tex(name + "_hit") };
		life.blackholeshake = Look(Child(h, "swirl", Vector3.zero), "swirl");
		// Only the holder is kept, through the out parameter; the bar object itself is not stored,
		// unlike with the square, triangle and facemen bosses.
		Bar(h, new Vector3(0, 0, -0.6f), out life.barholder);
		life.particle1 = particle; life.particle2 = sparks;
		life.spexp = Explosion();
		life.blackholedies = Sound("blackholedies");
		// Each Visual call makes a fresh prefab named with an "_eaten" suffix but textured with
		// the plain enemy name, so every black hole gets its own set.
		life.enimysquare = Visual("enemy_square");
		life.enemyTriangle = Visual("enemy_trangle");
		life.enemycircle = Visual("enemy_circle");
		life.enemyflower = Visual("enemy_flower");
		life.enemyhexagon = Visual("enemy_hexagon");
		life.enemystarship = Visual("enemy_starship");
		life.redorbs = Visual("Redorbs");
		life.dot = Visual("dot");
		// What the hole shows of the player it swallows, in the chosen ship's skin.
		var eaten = Engine.Prefab("playerblackhole");
		var skin = Parts.Fill(eaten.AddComponent<playerblackhole>());
		skin._player = Look(Child(eaten, "_player", Vector3.zero), "ship").transform;
		life.player = eaten.transform;
		return h.transform;
	}

	static Transform SmallMedusa(Transform particle, Transform sparks, Transform dies)
	{
		var m = Look(Engine.Prefab("smallmedusa"), "smallmedusa");
		m.tag = "spvehicle";
		Sphere(m, 0.3f);
		m.AddComponent<PlayerKillZone>();
		m.AddComponent<smallmedusacenterrotation>().textures = new Texture[] { Parts.Tex("smallmedusa"), Parts.Tex("smallmedusa_hit") };
		var life = m.AddComponent<smallmedusalife>();
		life.points = 2000;
		life.particle1 = life.particle3 = particle;
		life.particle2 = life.particle4 = sparks;
		life.enemydies = dies;
		var spbomb = Look(Engine.Prefab("spbomb"), "spbomb");
		spbomb.tag = "bomb";
		Sphere(spbomb, 0.5f);
		spbomb.AddComponent<Rigidbody>();
		var grow = spbomb.AddComponent<dotbomb>();
		grow.radius = 4; grow.speed = 8; grow.Alpha = 1;
		life.spbomb = spbomb.transform;
		// Here the end segment's GameObject is stored directly, whereas the big medusa stores its
		// transform. The three legs hang at x -0.25, 0 and 0.25.
		life.Aleg = Leg(m, "Aleg", new Vector3(-0.25f, 0, -0.2f), false, out life.Alegend);
		life.Bleg = Leg(m, "Bleg", new Vector3(0, 0, -0.3f), false, out life.Blegend);
		life.Cleg = Leg(m, "Cleg", new Vector3(0.25f, 0, -0.2f), false, out life.Clegend);
		return m.transform;
	}

	static Transform SquareBoss(Transform particle, Transform sparks)
	{
		var b = Boss("squareboss", 0.6f);
		var cube = Look(Child(b, "cube", Vector3.zero), "squareboss");
		cube.AddComponent<squarebossenemyanimation>();
		// Square_childRotate swings it back each time it comes within 10 degrees of facing forward.
		var ring = Look(Child(b, "ring", Vector3.zero), "squareboss_ring");
		// The ring starts turned half round, facing backward, before Square_childRotate drives it.
		ring.transform.localRotation = Quaternion.Euler(0, 180, 0);
		ring.AddComponent<Square_childRotate>().speed = 20;
		var life = b.AddComponent<squarebossenimylife>();
		life.points = 5000;
		life.cubecolor = cube;
		life.textures = new Texture[] { Parts.Tex("squareboss"), Parts.Tex("squareboss_hit") };
		// The bar sits 1.3 to the right of the boss centre, and State reports the holder's x scale
		// as its width.
		life.lifebar = Bar(b, new Vector3(1.3f, 0, -0.3f), out life.barholder);
		life.explotion = Explosion(); life.particle1 = particle; life.particle2 = sparks;
		life.bossdies = Sound("bossdies");
		return b.transform;
	}

	static Transform TriangleBoss(Transform particle, Transform sparks)
	{
		var b = Boss("triangleboss", 0.6f);
		var pyramid = Look(Child(b, "pyramid", Vector3.zero), "triangleboss");
		pyramid.AddComponent<TriangleBoss_rotate>();
		Look(Child(pyramid, "spinner", Vector3.zero), "triangleboss_spinner").AddComponent<triangle_childRotate>();
		var life = b.AddComponent<trianglebossenimylife>();
		life.points = 8000;
		life.cubecolor = pyramid;
		life.textures = new Texture[] { Parts.Tex("triangleboss"), Parts.Tex("triangleboss_hit") };
		life.lifebar = Bar(b, new Vector3(1.3f, 0, -0.3f), out life.barholder);
		life.explotion = Explosion(); life.particle1 = particle; life.particle2 = sparks;
		life.bossdies = Sound("bossdies");
		return b.transform;
	}

	static Transform Facemen(Transform particle, Transform sparks)
	{
		var b = Boss("facemen", 0.35f);
		var face = Look(Child(b, "face", Vector3.zero), "facemen");
		var life = b.AddComponent<facemananemylife>();
		life.points = 3000;
		life.cubecolor = face;
		life.textures = new Texture[] { Parts.Tex("facemen"), Parts.Tex("facemen_hit") };
		life.lifebar = Bar(b, new Vector3(0.5f, 0, -0.3f), out life.barholder);
		life.explotion = Explosion(); life.particle1 = particle; life.particle2 = sparks;
		life.bossdies = Sound("bossdies");
		return b.transform;
	}

	/// <summary>The big medusa: a swaying head and three legs, all sharing the boss's life.</summary>
	static Transform BigMedusa(Transform particle, Transform sparks)
	{
		var b = Boss("bigmedusa", 0.5f);
		var head = Look(Child(b, "head", Vector3.zero), "bigmedusa");
		// The head has its own trigger sphere on top of the root's 0.5 sphere from Boss.
		Sphere(head, 0.5f);
		head.AddComponent<PingPongRotation>().textures = new Texture[] { Parts.Tex("bigmedusa"), Parts.Tex("bigmedusa_hit") };
		var life = b.AddComponent<bigmedusaboss_life>();
		life.points = 20000;
		// This bar is placed ahead on z at 0.8, where the other bosses' bars sit at -0.3.
		Bar(b, new Vector3(0, 0, 0.8f), out life.barholder);
		GameObject end;
		life.Aleg = Leg(b, "Aleg", new Vector3(-0.4f, 0, -0.4f), true, out end); life.Alegend = end.transform;
		life.Bleg = Leg(b, "Bleg", new Vector3(0, 0, -0.5f), true, out end); life.Blegend = end.transform;
		life.Cleg = Leg(b, "Cleg", new Vector3(0.4f, 0, -0.4f), true, out end); life.Clegend = end.transform;
		// The body and the legs share one explosion prefab.
		life.explotion = life.legExplotion = Explosion();
		life.particle1 = life.particle3 = particle;
		life.particle2 = life.particle4 = sparks;
		life.bossdies = Sound("bossdies");
		return b.transform;
	}

	/// <summary>A boss root: tagged, with a collider that takes the hits and kills on touch.</summary>
	static GameObject Boss(string name, float radius)
	{
		var b = Engine.Prefab(name);
		b.tag = "BossEnemy";
		// The collider is a trigger of the given radius: 0.6 for the square and triangle bosses,
		// 0.35 for facemen and 0.5 for the big medusa.
		Sphere(b, radius);
		b.AddComponent<PlayerKillZone>();
		return b;
	}

	/// <summary>A leg of three segments, each trailing the one before; big medusa's legs hurt the
	/// boss (SmoothFollowCamera), small medusa's hurt it (SmoothFollowWithDamage, and its end).</summary>
	static GameObject Leg(GameObject owner, string name, Vector3 at, bool big, out GameObject end)
	{
		// The leg root is a child of the owner, and its three segments are children of the root.
		var leg = Child(owner, name, at);
		Transform target = leg.transform;
		end = null;
		// Segment i sits at local z -0.3·(i+1), so at -0.3, -0.6 and -0.9. Each segment follows
		// the one before it, and the first follows the leg root.
		for (int i = 0; i < 3; i++)
		{
			// The whole leg is three segments in a row under the root.
			var part = Look(Child(leg, name + i, new Vector3(0, 0, -0.3f * (i + 1))), big ? "bigmedusa_leg" : "smallmedusa_leg");
			Sphere(part, big ? 0.2f : 0.12f);
			// Segment names are the leg name plus an index, such as Aleg0, so the textures become
			// "Aleg0" and "Aleg0_hit".
			var hit = new Texture[] { Parts.Tex(part.name), Parts.Tex(part.name + "_hit") };
			if (big)
			{
				var follow = part.AddComponent<SmoothFollowCamera>();
				follow.target = target; follow.distance = 0.3f; follow.rotationDamping = 3; follow.textures = hit;
			}
			else
			{
				var follow = part.AddComponent<SmoothFollowWithDamage>();
				follow.target = target; follow.distance = 0.2f; follow.rotationDamping = 3; follow.textures = hit;
				// On a small medusa, segments 0 and 1 can do damage; segment 2, the tip, gets
				// smallmedusatrigger instead.
				follow.canDamage = i < 2;
				if (i == 2) part.AddComponent<smallmedusatrigger>();
			}
			target = part.transform;
			// The loop always runs three times, so end ends up as the third segment and never
			// stays null.
			end = part;
		}
		return leg;
	}

	/// <summary>A life bar: the bar object and, inside it, the holder whose width shows the life.</summary>
	static GameObject Bar(GameObject owner, Vector3 at, out GameObject holder)
	{
		var bar = Child(owner, "lifebar", at);
		// The names lifebar and barholder form the path that State looks up with Find, so renaming
		// either one drops the bar from the state line.
		holder = Look(Child(bar, "barholder", Vector3.zero), "lifebar");
		return bar;
	}

	static Transform Explosion()
	{
		// Each call makes a new explosion prefab, so every boss and black hole owns its own.
		var e = Look(Engine.Prefab("explosion"), "explosion");
		var grow = e.AddComponent<bossexplottion>();
		grow.radius = 3; grow.speed = 6; grow.Alpha = 1;
		return e.transform;
	}

	/// <summary>An effect that shows for a moment.</summary>
	static Transform Fx(string name)
	{
		var p = Look(Engine.Prefab(name), name);
		p.AddComponent<TimedDestroy>();
		return p.transform;
	}

	static Transform Sound(string name)
	{
		var p = Engine.Prefab(name);
		// The clip carries only a name; destroysound sits beside the AudioSource on the same
		// object.
		p.AddComponent<AudioSource>().clip = new AudioClip { name = name };
		p.AddComponent<destroysound>();
		return p.transform;
	}

	/// <summary>Only the look of something: what the black hole pulls in.</summary>
	static Transform Visual(string name) { return Look(Engine.Prefab(name + "_eaten"), name).transform; }

	static Transform Help(string tag, Rect inset)
	{
		var h = Engine.Prefab(tag);
		// The object's name and tag are the same string; all three help tags are in Tags, so State
		// counts them.
		h.tag = tag;
		var t = h.AddComponent<GUITexture>();
		t.texture = Parts.Tex(tag);
		t.pixelInset = inset;
		return h.transform;
	}

	static void MakeJoystick(GameObject parent, string name, Vector3 at, Rect inset)
	{
		var j = Child(parent, name, Vector3.zero);
		j.tag = "Joystick";
		j.AddComponent<GUITexture>().texture = Parts.Tex(name);
		var place = j.AddComponent<joystickpositionmanger>();
		place.scr1pos = place.scr2pos = place.scr3pos = at;
		// There are three sizes from one inset: half, four fifths and full. For the left stick
		// they are (10,10,85,85), (16,16,136,136) and (20,20,170,170).
		place.scr1rect = new Rect(inset.x / 2, inset.y / 2, inset.width / 2, inset.height / 2);
		place.scr2rect = new Rect(inset.x * 0.8f, inset.y * 0.8f, inset.width * 0.8f, inset.height * 0.8f);
		place.scr3rect = inset;
		j.AddComponent<Joystick>();
	}

	static T Creator<T>(string name) where T : Component { return new GameObject(name).AddComponent<T>(); }

	static GameObject Child(GameObject parent, string name, Vector3 local)
	{
		var c = new GameObject(name);
		// The parent is set before localPosition, so the offset is measured from the parent.
		c.transform.parent = parent.transform;
		c.transform.localPosition = local;
		return c;
	}

	static GameObject Look(GameObject go, string texture)
	{
		// The texture name can differ from the object name, as it does for the player's "ship"
		// body and "gun" plane.
		go.AddComponent<Renderer>().material.mainTexture = Parts.Tex(texture);
		return go;
	}

	static void Sphere(GameObject go, float radius)
	{
		var s = go.AddComponent<SphereCollider>();
		s.radius = radius;
		// As triggers, these colliders report overlaps without pushing objects apart.
		s.isTrigger = true;
	}

	// ---- what `state` shows ----

	public static void State(StringBuilder s)
	{
		// Every value on this line is a static field, so it can be read without looking up any
		// object.
		s.AppendLine("arena state " + gamemanager.CurrentState + "  time " + Time.timeSinceLevelLoad.ToString("0.0") + "  score " + gamemanager.playerScore
			+ "  lives " + gamemanager.Playerlife + "  bombs " + gamemanager.Playerbomb + "  multiplier " + gamemanager.multipliers
			+ "  kills " + gamemanager.no_killedenemies + "  bulletid " + bullet.bulletid + "  onfield " + EnemySpwanController.EnemiesOnField
			+ "  errors " + Engine.Errors.Count);
		s.AppendLine("tags " + string.Join("  ", Tags.Select(t => t + "=" + GameObject.FindGameObjectsWithTag(t).Length)));
		// Which kinds are out: the enemies, bosses and special enemies by prefab name.
		var kinds = new[] { "Enimy", "BossEnemy", "spvehicle" }.SelectMany(GameObject.FindGameObjectsWithTag).GroupBy(g => g.name.Replace("(Clone)", ""));
		s.AppendLine("kinds " + string.Join("  ", kinds.Select(k => k.Key + "=" + k.Count())));
		// Each boss and special enemy: the width of its life bar and the legs it has left.
		var bars = new[] { "BossEnemy", "spvehicle" }.SelectMany(GameObject.FindGameObjectsWithTag).Select(g =>
		{
			Transform bar = g.transform.Find("lifebar/barholder");
			// This counts the leg roots that Leg creates under the owner by name; a boss without
			// legs adds no legs text.
			int legs = new[] { "Aleg", "Bleg", "Cleg" }.Count(l => g.transform.Find(l) != null);
			return g.name.Replace("(Clone)", "") + (bar == null ? "" : " bar " + bar.localScale.x.ToString("0.0")) + (legs > 0 ? " legs " + legs : "");
		});
		s.AppendLine("bosses " + string.Join(", ", bars));
		var player = GameObject.FindWithTag("Player");
		// Everything after this line reads the player's children, so the method stops here when no
		// object has the Player tag.
		if (player == null) { s.AppendLine("player none"); return; }
		// Where the ship is, which way its body and its gun face, and the skin it shows.
		Transform body = player.transform.Find("_player"), gun = player.transform.Find("playerplane");
		// The body and the gun each turn about y on their own, so heading and aim can differ;
		// "(animated)" appears only while Tileanimation is enabled.
		s.AppendLine("player " + player.transform.position + "  heading " + body.eulerAngles.y.ToString("0") + "  aim " + gun.eulerAngles.y.ToString("0")
			+ "  skin " + body.renderer.material.mainTexture.name + (body.GetComponent<Tileanimation>().enabled ? " (animated)" : ""));
	}
}
