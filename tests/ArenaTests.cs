// Level 1, the arena: each job through the start's own arena and a player's commands.
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ArenaTests
{
	/// <summary>
	/// Reads the score server's list as plain text, one tab-separated line per entry with the name
	/// first and the score second, as the expected "Pilot\t500\t0\n" shows.
	/// </summary>
	static string Scores(Game g) { return new WWW(g.Host.Server.Url + "/scores").text; }
	/// <summary>
	/// The name goes to GameObject.Find, and GetComponent is then called on what it returns, so a
	/// name with no live object makes this throw instead of giving null.
	/// </summary>
	static T Find<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }
	/// <summary>
	/// Keeps the names of drawn items that start with prefix, in draw order, so a number can be
	/// read digit by digit: 500 as "hsdigit5", "hsdigit0", "hsdigit0".
	/// </summary>
	static string[] Drawn(Game g, string prefix) { return g.Screen().Where(i => i.Name.StartsWith(prefix)).Select(i => i.Name).ToArray(); }
	/// <summary>Puts the ship on a wave enemy, as when the player flies into one.</summary>
	static void Touch(GameObject enemy) { Game.Player.transform.position = enemy.transform.position; }
	/// <summary>A game in the arena built as a phone build, and a finger dragged dy up from the joystick's middle.</summary>
	static Game Drag(string joystick, int dy)
	{
		// Set before Game.Arena builds the level, so the build that follows comes up as the phone
		// build with its on-screen joysticks.
		ArenaLevel.Touch = true;
		var g = Game.Arena(("PPG", 1));
		// A drawn texture item is named object:texture, as the "notice:notice5" read elsewhere
		// shows, so this is the joystick object showing its own texture, and its rectangle gives
		// the point to press.
		var r = g.Find("GUITexture", joystick + ":" + joystick).Rect;
		// Twenty frames pass before the drag starts at the rectangle's middle; for example, a rect
		// at (100, 400), 80 by 80, starts the finger at (140, 440), and dy is how far it moves up,
		// negative for down.
		g.Run("frames 20", "drag " + (int)(r.x + r.width / 2) + " " + (int)(r.y + r.height / 2) + " " + dy);
		return g;
	}

	[Fact]
	public void A_game_starts_with_lives_bombs_help_the_shop_weapons_and_the_high_score_posted()
	{
		// "PHSR" at 500 is saved first and comes back below as the posted score line and as the
		// three high-score digits.
		using (var g = Game.Arena(("PHSR", 500), ("RBW", 1)))
		{
			Assert.Equal(((int)GameState.RUNNING, 3, 3), (gamemanager.CurrentState, gamemanager.Playerlife, gamemanager.Playerbomb));
			Assert.Equal(8, bullet.bulletid);
			// With "RBW" at 1 saved, the weapon pool holds 2 through 8, and the bullet in use
			// starts at 8.
			Assert.Equal(new[] { 2, 3, 4, 5, 6, 7, 8 }, Find<gamemanager>("GameManager").WeaponPoolValues);
			Assert.Equal((1, 1, 1), (Game.Count("movehelp"), Game.Count("shoothelp"), Game.Count("Bombhelp")));
			Assert.Equal("Pilot\t500\t0\n", Scores(g));
			Assert.Equal(new[] { "hsdigit5", "hsdigit0", "hsdigit0" }, Drawn(g, "hsdigit"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void The_ship_moves_stays_inside_faces_its_way_and_shows_the_chosen_skin()
	{
		// The saved "lstactship" value picks the skin shown on "_player", the body under the ship.
		using (var g = Game.Arena(("lstactship", "Furball"), ("PPG", 1)))
		{
			var body = Game.Player.transform.Find("_player");
			Assert.Equal("Furball", body.renderer.material.mainTexture.name);
			Input.SetKey(KeyCode.D, true);
			// Thirty frames with D down are enough for the moving skin, "Furballanime", to replace
			// the still one and for its tile animation to be switched on.
			g.Run("frames 30");
			Assert.Equal("Furballanime", body.renderer.material.mainTexture.name);
			Assert.True(body.GetComponent<Tileanimation>().enabled);
			Input.SetKey(KeyCode.D, false);
			// Four hundred frames on each key push the ship into the top right corner, so the
			// position read is the arena's limit there, (5.1, 3.5). The ship is left facing up at
			// 0 degrees, and with no key down the still skin is back.
			g.Run("hold d 400", "hold w 400");
			Vector3 p = Game.Player.transform.position;
			Assert.Equal((5.1f, 3.5f), (p.x, p.z));
			Assert.Equal(0, body.eulerAngles.y, 1);
			Assert.Equal("Furball", body.renderer.material.mainTexture.name);
			// Eight hundred frames each way reach the opposite corner at (-5, -3.5), so the x
			// limits are not mirror images of each other.
			g.Run("hold a 800", "hold s 800");
			p = Game.Player.transform.position;
			Assert.Equal((-5f, -3.5f), (p.x, p.z));
			// Faster than 0.1 a frame, going straight from W to S still turns the ship round.
			Game.Player.GetComponent<playermovement>().speed = 10;
			// Ten frames of W move the ship up; S alone is then held for five frames, and z must
			// end more than half a unit below where it stood when S went down.
			Input.SetKey(KeyCode.W, true);
			g.Run("frames 10");
			Input.SetKey(KeyCode.W, false);
			Input.SetKey(KeyCode.S, true);
			float z = Game.Player.transform.position.z;
			g.Run("frames 5");
			Input.SetKey(KeyCode.S, false);
			Assert.True(Game.Player.transform.position.z < z - 0.5f, "S turned it round: " + Game.Player.transform.position);
			Assert.Empty(Engine.Errors);
		}
		using (var g = Drag("movejoystick", 60))
			Assert.True(Game.Player.transform.position.z > 0.3f, "the move joystick moves the ship: " + Game.Player.transform.position);
	}

	[Fact]
	public void Arrows_aim_and_fire_the_weapons_pattern_and_shots_vanish_off_the_arena()
	{
		using (var g = Game.Arena(("PPG", 1)))
		{
			// After twenty frames of settling, the right arrow is held for one frame. The starting
			// weapon puts out a pair of shots, both faster than 9 along +x, and the plane child
			// turns to 90 degrees.
			g.Run("frames 20", "hold right 1");
			var shots = GameObject.FindGameObjectsWithTag("Bullets");
			Assert.Equal(2, shots.Length);
			Assert.All(shots, s => Assert.True(s.rigidbody.velocity.x > 9, "fired right: " + s.rigidbody.velocity));
			Assert.Equal(90, Game.Player.transform.Find("playerplane").eulerAngles.y, 1);
			// 120 frames are two seconds, by which time both shots have left the arena and been
			// removed.
			g.Run("frames 120");
			Assert.Equal(0, Game.Count("Bullets"));
			// Setting the static bulletid to 9 picks the weapon directly, and one frame of up is
			// enough for it to put more than one shot on the field.
			bullet.bulletid = 9;
			g.Run("hold up 1");
			Assert.True(Game.Count("Bullets") > 1, "star blaster fires a burst");
			Assert.Empty(Engine.Errors);
		}
		// A drag down on the rotate joystick turns the plane to 180 degrees and fires with no key
		// held.
		using (var g = Drag("rotatejoystick", -60))
		{
			Assert.Equal(180, Game.Player.transform.Find("playerplane").eulerAngles.y, 1);
			Assert.True(Game.Count("Bullets") > 0, "the rotate joystick fires");
		}
	}

	[Fact]
	public void Waves_of_each_kind_then_a_boss_then_dots_and_special_enemies_in_time()
	{
		using (var g = Game.Arena(("PPG", 1)))
		{
			var kinds = new System.Collections.Generic.List<string>();
			// Each pass waits two frames for a wave, records the distinct names in it, destroys it
			// by hand and waits two more; the seventh pass reads the BossEnemy tag instead of
			// Enimy.
			for (int wave = 0; wave < 7; wave++)
			{
				g.Run("frames 2");
				var out_ = GameObject.FindGameObjectsWithTag(wave < 6 ? "Enimy" : "BossEnemy");
				kinds.Add(string.Join(",", out_.Select(o => o.name).Distinct()));
				foreach (var e in out_) Object.Destroy(e);
				g.Run("frames 2");
			}
			Assert.Equal(new[] { "enemy_square(Clone)", "enemy_trangle(Clone)", "enemy_circle(Clone)", "enemy_flower(Clone)",
				"enemy_hexagon(Clone)", "enemy_starship(Clone)", "squareboss(Clone)" }, kinds);
			// A thousand lives keep the game running through the long waits below, where enemies
			// may reach the ship.
			gamemanager.Playerlife = 1000;
			// At 60 frames a second, 6000 frames are 100 s: dots must be out by then, with no
			// black hole yet. The further 12100 frames bring the total to about 301.7 s, past 300.
			g.Run("frames 6000");
			Assert.True(Game.Count("dot") > 0, "dots after 100 s");
			Assert.Equal(0, Game.Count("spvehicle"));
			g.Run("frames 12100");
			Assert.True(Game.Count("spvehicle") > 0, "a black hole after 300 s");
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void A_hit_kills_with_particles_and_points_times_the_multiplier()
	{
		using (var g = Game.Arena(("PPG", 1)))
		{
			// Two hundred frames bring the first wave out.
			g.Run("frames 200");
			// With the multiplier at 3, the one kill worth 25 must add 75.
			gamemanager.multipliers = 3;
			var enemy = GameObject.FindWithTag("Enimy");
			// Destroying the rest leaves one enemy, so the score and the kill count can come only
			// from it; the frame after lets the destroys take effect.
			foreach (var other in GameObject.FindGameObjectsWithTag("Enimy")) if (other != enemy) Object.Destroy(other);
			g.Run("frames 1");
			// A unit beside it, on the side of the arena's middle, firing at it.
			bool leftOfIt = enemy.transform.position.x > 0;
			Game.Player.transform.position = enemy.transform.position + new Vector3(leftOfIt ? -1 : 1, 0, 0);
			// Counted before the shot, since particles from other effects may already exist.
			int particles = Object.FindObjectsOfType(typeof(TimedDestroy)).Length;
			g.Run(leftOfIt ? "hold right 10" : "hold left 10", "frames 2");
			Assert.True(enemy == null, "the enemy is destroyed");
			Assert.Equal(25 * 3, gamemanager.playerScore);
			Assert.Equal(1, gamemanager.no_killedenemies);
			Assert.True(Object.FindObjectsOfType(typeof(TimedDestroy)).Length > particles, "particles");
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void A_new_weapon_a_life_and_a_bomb_as_the_score_passes_their_marks()
	{
		using (var g = Game.Arena(("PPG", 1)))
		{
			// 20000 is past the new-weapon mark, so bulletid leaves 1 and the flashing notice
			// shows "notice_newweapon".
			gamemanager.playerScore = 20000;
			g.Run("frames 1");
			Assert.NotEqual(1, bullet.bulletid);
			Assert.Equal("notice_newweapon", GameObject.Find("flashingtext").guiTexture.texture.name);
			// Each mark gets its own frame: 100001 raises lives from 3 to 4 with bombs unchanged,
			// then 150001 raises bombs from 3 to 4 with lives unchanged.
			gamemanager.playerScore = 100001;
			g.Run("frames 1");
			Assert.Equal((4, 3), (gamemanager.Playerlife, gamemanager.Playerbomb));
			Assert.Equal("notice_extralife", GameObject.Find("flashingtext").guiTexture.texture.name);
			gamemanager.playerScore = 150001;
			g.Run("frames 1");
			Assert.Equal((4, 4), (gamemanager.Playerlife, gamemanager.Playerbomb));
			Assert.Equal("notice_extrabomb", GameObject.Find("flashingtext").guiTexture.texture.name);
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void A_bomb_clears_the_field_hurts_bosses_and_shakes_the_camera_but_not_while_firing_empty_or_too_soon()
	{
		using (var g = Game.Arena(("PPG", 1)))
		{
			g.Run("frames 200");
			// After 200 frames a wave is out; create() on the squareboss object adds a boss whose
			// Totallife must then fall below 200 from the bomb.
			Find<SquareBossEnimy>("squareboss").create();
			g.Run("frames 2");
			var boss = GameObject.FindWithTag("BossEnemy").GetComponent<squarebossenimylife>();
			var camera = GameObject.Find("cameractrl").transform;
			// The camera's rotation before the bomb is the rest pose it must leave during the
			// shake and return to afterwards.
			Quaternion still = camera.rotation;
			Assert.True(Game.Count("Enimy") > 0);
			// One press of space drops a bomb: within ten frames one bomb is used, the camera is
			// turned and the boss is hurt, and fifty frames later no enemy is left and the camera
			// is back at rest.
			g.Run("press space", "frames 10");
			Assert.Equal(2, gamemanager.Playerbomb);
			Assert.NotEqual(still, camera.rotation);
			Assert.True(boss.Totallife < 200, "the boss is hurt");
			g.Run("frames 50");
			Assert.Equal(0, Game.Count("Enimy"));
			Assert.Equal(still, camera.rotation);
			// Two presses ten frames apart use only one bomb between them, because the second
			// comes too soon after the first.
			g.Run("press space", "frames 10", "press space", "frames 60");
			Assert.Equal(1, gamemanager.Playerbomb);
			// With the up arrow held the ship is firing, and space drops nothing.
			Input.SetKey(KeyCode.UpArrow, true);
			g.Run("press space", "frames 10");
			Input.SetKey(KeyCode.UpArrow, false);
			Assert.Equal(1, gamemanager.Playerbomb);
			// With no bombs left, a press after a 60-frame wait uses none and leaves no bomb
			// object on the field.
			gamemanager.Playerbomb = 0;
			g.Run("frames 60", "press space", "frames 10");
			Assert.Equal(0, gamemanager.Playerbomb);
			Assert.Equal(0, Game.Count("bomb"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void A_double_tap_on_the_bomb_button_drops_a_bomb()
	{
		using (var g = Game.Arena(("PPG", 1)))
		{
			g.Run("frames 60");
			// Sixty frames let the HUD draw the bomb button, and its middle is the point tapped.
			var button = g.Screen().First(i => i.Name == "bombbutton:bombbutton").Rect;
			string tap = "tap " + (button.x + button.width / 2) + " " + (button.y + button.height / 2);
			// One tap alone drops nothing; two taps within one Run count as a double tap and use a
			// bomb.
			g.Run(tap, "frames 30");
			Assert.Equal(3, gamemanager.Playerbomb);
			g.Run(tap, tap, "frames 10");
			Assert.Equal(2, gamemanager.Playerbomb);
		}
	}

	[Fact]
	public void Touching_an_enemy_costs_a_life_clears_the_field_and_the_ship_returns_shielded()
	{
		using (var g = Game.Arena(("PPG", 1)))
		{
			// Two hundred frames bring an enemy out, and its place is kept to compare with where
			// the ship comes back.
			g.Run("frames 200");
			var enemy = GameObject.FindWithTag("Enimy");
			Vector3 place = enemy.transform.position;
			Touch(enemy);
			// Two frames after the touch, a life is gone, the ship is removed (Game.Player is
			// null) and every enemy is cleared.
			g.Run("frames 2");
			Assert.Equal(2, gamemanager.Playerlife);
			Assert.Null(Game.Player);
			Assert.Equal(0, Game.Count("Enimy"));
			// 62 frames later the ship is back and running, at PlayerLastPlace, within half a unit
			// of the enemy it touched.
			g.Run("frames 62");
			Assert.NotNull(Game.Player);
			Assert.Equal((int)GameState.RUNNING, gamemanager.CurrentState);
			Assert.True((Game.Player.transform.position - gamemanager.PlayerLastPlace).magnitude < 0.01f);
			Assert.True((gamemanager.PlayerLastPlace - place).magnitude < 0.5f, "back where it fell");
			// Two frames after the return the shield is still up: touching the next enemy destroys
			// it and leaves the life count at 2.
			g.Run("frames 2");
			enemy = GameObject.FindWithTag("Enimy");
			Touch(enemy);
			g.Run("frames 2");
			Assert.Equal(2, gamemanager.Playerlife);
			Assert.NotNull(Game.Player);
			Assert.True(enemy == null, "the shield removes what it touches");
			Assert.Empty(Engine.Errors);
		}
	}

	static blackholelife NewHole(Game g)
	{
		// Asks the special-enemy creator for one black hole, gives it two frames to appear and
		// returns its life script.
		Find<blackholeenemy>("specialEnemycreator").create(1);
		g.Run("frames 2");
		return GameObject.FindWithTag("spvehicle").GetComponent<blackholelife>();
	}

	[Fact]
	public void A_black_hole_shakes_when_full_and_bursts_into_20_red_orbs()
	{
		using (var g = Game.Arena(("PPG", 1)))
		{
			g.Run("frames 200");
			var hole = NewHole(g);
			// At 46 life the hole shakes, so its blackholeshake part moves off the hole's own x;
			// at 50 it bursts, the hole is gone and twenty "Redorbs(Clone)" enemies stand in its
			// place.
			hole.Totallife = 46;
			g.Run("frames 1");
			Assert.NotEqual(hole.transform.position.x, hole.blackholeshake.transform.position.x);
			hole.Totallife = 50;
			g.Run("frames 2");
			Assert.True(hole == null, "burst");
			Assert.Equal(20, GameObject.FindGameObjectsWithTag("Enimy").Count(e => e.name == "Redorbs(Clone)"));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void A_black_hole_swallows_the_ship()
	{
		using (var g = Game.Arena(("PPG", 1)))
		{
			g.Run("frames 200");
			var hole = NewHole(g);
			// The hole gets 130 frames before the ship is placed half a unit from its middle; two
			// frames later a life is gone and a playerblackhole object exists.
			g.Run("frames 130");
			Game.Player.transform.position = hole.transform.position + new Vector3(0.5f, 0, 0);
			g.Run("frames 2");
			Assert.Equal(2, gamemanager.Playerlife);
			Assert.NotEmpty(Object.FindObjectsOfType(typeof(playerblackhole)));
			Assert.Empty(Engine.Errors);
		}
	}

	[Fact]
	public void Pause_stops_time_and_hides_the_joystick_then_resume_restart_and_quit()
	{
		using (var g = Game.Arena(("PPG", 1)))
		{
			g.Run("frames 30");
			// Pausing sets the time scale to 0, and Time.Advance multiplies each frame by it, so
			// timeSinceLevelLoad stays put across 30 frames; all three joysticks hide and come
			// back on resume.
			g.Click("Pausebutton");
			Assert.Equal(((int)GameState.PAUSE, 0f), (gamemanager.CurrentState, Time.timeScale));
			Assert.Equal(0, Game.Count("Joystick"));
			float t = Time.timeSinceLevelLoad;
			g.Run("frames 30");
			Assert.Equal(t, Time.timeSinceLevelLoad);
			g.Click("resume");
			Assert.Equal(((int)GameState.RUNNING, 1f), (gamemanager.CurrentState, Time.timeScale));
			Assert.Equal(3, Game.Count("Joystick"));
			g.Click("Pausebutton");
			// Restart reloads level 1, where timeSinceLevelLoad starts again below 0.1 and the
			// state is running; Quitlevel goes to level 0 on menu screen 1.
			g.Click("restart");
			Assert.Equal(1, Application.loadedLevel);
			Assert.True(Time.timeSinceLevelLoad < 0.1f, "a new game");
			Assert.Equal((int)GameState.RUNNING, gamemanager.CurrentState);
			g.Click("Pausebutton");
			g.Click("Quitlevel");
			Assert.Equal(0, Application.loadedLevel);
			Assert.Equal(1, MNGRGUI.CurrentScreen);
			Assert.Empty(Engine.Errors);
		}
	}

	/// <summary>A game whose last life is lost with 250000 points, its rewards taken first.</summary>
	static Game LastLife()
	{
		// Four games played, a high score of 100 and 7 coins are saved first, so the game over can
		// be seen to raise each one: a fifth game, a score of 250000 and 9 coins.
		var g = Game.Arena(("PPG", 4), ("PHSR", 100), ("Player coins", 7));
		g.Run("frames 200");
		// Five frames at 250000 let the score rewards, such as the extra life, come before lives
		// are set to 1; set earlier, a reward could leave a life over and the touch would not end
		// the game.
		gamemanager.playerScore = 250000;
		g.Run("frames 5");
		gamemanager.Playerlife = 1;
		Touch(GameObject.FindWithTag("Enimy"));
		// Forty frames carry the loss of the last life through to the game-over screen.
		g.Run("frames 40");
		return g;
	}

	[Fact]
	public void Game_over_pays_coins_counts_the_game_saves_and_posts_the_score_and_offers_its_buttons()
	{
		using (var g = LastLife())
		{
			Assert.Equal((int)GameState.OVER, gamemanager.CurrentState);
			// 7 coins become 9, both in UNLCKMNGR and in the saved prefs.
			Assert.Equal((9, 9), (UNLCKMNGR.Coins, PlayerPrefs.GetInt("Player coins")));
			Assert.Equal(5, PlayerPrefs.GetInt("PPG"));
			Assert.Equal(250000, PlayerPrefs.GetInt("PHSR"));
			Assert.Equal("Pilot\t250000\t0\n", Scores(g));
			Assert.Equal(0, Game.Count("Joystick"));
			// Sixty more frames must not count the game a second time, so PPG stays at 5.
			g.Run("frames 60");
			Assert.Equal(5, PlayerPrefs.GetInt("PPG"));
			// Each share button posts once: after both, the count is 2 and the last post is the
			// twitter one carrying the score.
			g.Click("FBbutton");
			g.Click("TWbutton");
			var social = Find<SocialStandin>("SocialStandin");
			Assert.Equal((2, "twitter: 250000"), (social.count, social.lastPost));
			// Weaponstab leaves for level 0 on screen 2 of both menus, where the weapon shop's
			// base plate is drawn.
			g.Click("Weaponstab");
			Assert.Equal((0, 2, 2), (Application.loadedLevel, MNGRGUI.CurrentScreen, UNLCKMNGR.CurrentScreen));
			Assert.NotNull(g.Find("Texture", "ZZZ_shopingweapon_baseplate"));
			Assert.Empty(Engine.Errors);
		}
		using (var g = LastLife())
		{
			// Respawn and Menuscreen each leave the game-over screen, so each needs its own
			// LastLife game; Respawn starts level 1 again with three lives.
			g.Click("Respawn");
			Assert.Equal((1, (int)GameState.RUNNING, 3), (Application.loadedLevel, gamemanager.CurrentState, gamemanager.Playerlife));
		}
		using (var g = LastLife())
		{
			g.Click("Menuscreen");
			Assert.Equal((0, 1), (Application.loadedLevel, MNGRGUI.CurrentScreen));
		}
	}

	[Fact]
	public void The_hud_draws_score_lives_bombs_and_high_score_in_digits_per_layout()
	{
		using (var g = Game.Arena(("PPG", 1), ("PHSR", 42)))
		{
			// 1234 comes out as four score digits in order, the two lifedigit items read 3 and 3
			// for a new game's lives and bombs, and 42 draws "hsdigit4", "hsdigit2".
			gamemanager.playerScore = 1234;
			g.Run("frames 1");
			Assert.Equal(new[] { "scoredigit1", "scoredigit2", "scoredigit3", "scoredigit4" }, Drawn(g, "scoredigit"));
			Assert.Equal(new[] { "lifedigit3", "lifedigit3" }, Drawn(g, "lifedigit"));
			Assert.Equal(new[] { "hsdigit4", "hsdigit2" }, Drawn(g, "hsdigit"));
			Assert.Equal(90, g.Find("Button", "Pausebutton").Rect.width);
		}
		// Game.Width and Game.Height are set before the next game, which is laid out for 800 by
		// 480: the pause button shrinks from 90 to 75 wide and sits at (40, 52.8).
		Game.Width = 800; Game.Height = 480;
		using (var g = Game.Arena(("PPG", 1)))
		{
			g.Run("frames 1");
			var pause = g.Find("Button", "Pausebutton").Rect;
			Assert.Equal((40f, 52.8, 75f), (pause.x, System.Math.Round(pause.y, 1), pause.width));
			Assert.Equal(new[] { "lifedigit3", "lifedigit3" }, Drawn(g, "lifedigit"));
		}
	}

	[Fact]
	public void Quitting_mid_game_saves_and_posts_a_new_high_score_and_the_menu_saves_the_ship()
	{
		using (var g = Game.Arena(("PPG", 1), ("PHSR", 100)))
		{
			// 5000 beats the saved 100; "quit" ends the game mid-run, and the new high score is
			// still saved and posted.
			gamemanager.playerScore = 5000;
			g.Run("quit");
			Assert.Equal(5000, PlayerPrefs.GetInt("PHSR"));
			Assert.Equal("Pilot\t5000\t0\n", Scores(g));
		}
		// A menu game with 100 coins: the clicks open the shop, press Hidebutton at index 1 and
		// unlockNormalstyle at index 0, and quitting then saves "Furball" as the chosen ship.
		using (var g = new Game(("PLNM", "Pilot"), ("Player coins", 100)))
		{
			g.Click("shopbutton");
			g.Click("Hidebutton", 1);
			g.Click("unlockNormalstyle", 0);
			g.Run("quit");
			Assert.Equal("Furball", PlayerPrefs.GetString("lstactship"));
		}
	}
}
