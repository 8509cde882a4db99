// Components that any level may hold: effects, small screens and movers. No
// level holds them yet, so each goes on an object of its own beside the live menu level.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class ComponentTests
{
	/// <summary>A game on the menu level; the test builds its objects, and no script may throw.</summary>
	static void Live(Action<Game> test)
	{
		// Each test gets a new game on the menu level with "PLNM" saved as Alice; Engine.Errors is
		// read after the body, so a script that throws on any frame fails the test.
		using (var g = new Game(("PLNM", "Alice")))
		{
			test(g);
			Assert.Empty(Engine.Errors);
		}
	}

	static GameObject Obj(string name, float x = 0)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, 0, 0);
		return go;
	}
	/// <summary>
	/// Returns the component, not the object, so its fields can be set before the next frame is
	/// run.
	/// </summary>
	static T With<T>(string name, float x = 0) where T : Component { return Obj(name, x).AddComponent<T>(); }
	/// <summary>A drawn body with a trigger collider.</summary>
	static GameObject Body(string name, float x)
	{
		// The renderer gives the body a material to tint or retexture, and the trigger collider
		// lets shots and blasts overlap it without a physical bounce.
		var go = Obj(name, x);
		go.AddComponent<Renderer>();
		go.AddComponent<SphereCollider>().isTrigger = true;
		return go;
	}
	static List<GameObject> Named(string name)
	{
		// Matches the exact name, so copies made by Instantiate must be asked for as
		// "name(Clone)".
		return Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>().Where(o => o.name == name).ToList();
	}
	/// <summary>
	/// Passes when actual lies within tolerance of expected, both ends included; with the default
	/// 0.01, Near(2, 2.015) fails.
	/// </summary>
	static void Near(float expected, float actual, float tolerance = 0.01f) { Assert.InRange(actual, expected - tolerance, expected + tolerance); }

	// ---- Effects ----

	[Fact]
	public void ColorBlinker_turns_blue_after_a_tenth_then_follows_its_flag_every_3_s() => Live(g =>
	{
		var blinker = With<ColorBlinker>("blinker");
		var mat = blinker.gameObject.AddComponent<Renderer>().material;
		// After 3 frames green is still 1; by frame 9 the color is (0.2, 0, 1), so the tenth of a
		// second falls between the two reads.
		g.Run("frames 3");
		Assert.Equal(1f, mat.color.g);
		g.Run("frames 6");
		Assert.Equal((0.2f, 0f, 1f), (mat.color.r, mat.color.g, mat.color.b));
		blinker.Blue_color = false;
		// With the flag off, the change that comes within the next 180 frames (3 s) brings green
		// back.
		g.Run("frames 180");
		Assert.Equal(1f, mat.color.g);
	});

	[Fact]
	public void Medusa_bosses_sway_and_flash_and_lose_life_when_shot() => Live(g =>
	{
		// The big medusa sits at x 0 and the small one at x 10, so each shot placed below touches
		// one boss only.
		var big = Body("bigmedusa", 0).AddComponent<PingPongRotation>();
		var small = Body("smallmedusa", 10).AddComponent<smallmedusacenterrotation>();
		big.textures = small.textures = new Texture[] { Parts.Tex("calm"), Parts.Tex("hit") };
		// One second in, the big one has turned 35 degrees and the small one 40; after 420 frames
		// more, the angles read 210 and 80, written as 245 - 35 and 200 - 120.
		g.Run("frames 60");
		Near(35, big.transform.eulerAngles.y, 1);
		Near(40, small.transform.eulerAngles.y, 1);
		g.Run("frames 420");
		Near(245 - 35, big.transform.eulerAngles.y, 1.5f);
		Near(200 - 120, small.transform.eulerAngles.y, 1.5f);

		// Both life counts are static, read through the class names, and compared across one
		// frame.
		int bigLife = bigmedusaboss_life.Totallife, smallLife = smallmedusalife.Totallife;
		var shot = Obj("bullet", 0);
		var mau5 = Obj("Mau5headbullet(Clone)", 10);
		// A plain shot on the big medusa and a Mau5head shot on the small one, each with a
		// collider, a rigidbody and the Bullets tag.
		foreach (var b in new[] { shot, mau5 })
		{
			b.tag = "Bullets";
			b.AddComponent<SphereCollider>();
			b.AddComponent<Rigidbody>();
		}
		// One frame later both bosses show "hit" and have lost one life each; the plain shot is
		// gone and the Mau5head shot is still there.
		g.Run("frames 1");
		Assert.Equal("hit", big.renderer.material.mainTexture.name);
		Assert.Equal("hit", small.renderer.material.mainTexture.name);
		Assert.True(shot == null, "the bullet stays");
		Assert.True(mau5 != null, "the Mau5head bullet goes");
		Assert.Equal((bigLife - 1, smallLife - 1), (bigmedusaboss_life.Totallife, smallmedusalife.Totallife));
		// Eight frames later both are back to "calm".
		g.Run("frames 8");
		Assert.Equal("calm", big.renderer.material.mainTexture.name);
		Assert.Equal("calm", small.renderer.material.mainTexture.name);
	});

	[Fact]
	public void Spinners_turn_and_the_square_boss_squashes_axis_by_axis() => Live(g =>
	{
		var boss = With<TriangleBoss_rotate>("triangleboss").transform;
		var blade = With<triangle_childRotate>("blade").transform;
		var swing = With<Square_childRotate>("swing");
		swing.speed = 60;
		var squash = With<squarebossenemyanimation>("squareboss").transform;
		var spin = With<rotate>("rotate").transform;
		// After 6 frames, a tenth of a second, the blade stands at 30 degrees, and rotate has
		// shrunk x into 0.39..0.51 and turned its forward axis.
		g.Run("frames 6");
		Near(30, blade.eulerAngles.y, 0.5f);
		Assert.InRange(spin.localScale.x, 0.39f, 0.51f);
		Assert.True(spin.forward != Vector3.forward, "rotate did not turn");
		// After 30 frames in all, the triangle boss leans about 30 degrees on x, and the square
		// boss has squashed z alone to 0.7.
		g.Run("frames 24");
		Assert.InRange(boss.eulerAngles.x, 28, 32);
		Assert.Equal((1f, 1f), (squash.localScale.x, squash.localScale.y));
		Near(0.7f, squash.localScale.z, 0.02f);
		// The swing goes up to 350 degrees, turns back down to 10, and never wraps past 0.
		var ys = new List<float>();
		// Reading every frame catches the swing's highest angle, 345 to 357, and shows it has come
		// back down by more than 50; by then the squash has moved from z to y.
		for (int i = 0; i < 90; i++) { g.Run("frames 1"); ys.Add(swing.transform.eulerAngles.y); }
		Assert.InRange(ys.Max(), 345, 357);
		Assert.True(ys.Last() < ys.Max() - 50, "the swing did not turn back: " + ys.Last());
		Near(1, squash.localScale.z, 0.03f);
		Near(0.7f, squash.localScale.y, 0.02f);
		// A slow swing that starts at zero turns out of the band instead of shaking in it.
		var slow = With<Square_childRotate>("slowswing");
		slow.speed = 12;
		g.Run("frames 60");
		Assert.InRange(slow.transform.eulerAngles.y, 60, 80);
	});

	[Fact]
	public void Tile_animations_step_cell_by_cell_through_the_sheet_from_its_top_row() => Live(g =>
	{
		var mats = new List<Material>();
		foreach (var c in new Component[] { With<Tileanimation>("tiles"), With<newtileAnimation>("newtiles") })
		{
			mats.Add(c.gameObject.AddComponent<Renderer>().material);
			var t = c as Tileanimation;
			var n = c as newtileAnimation;
			// Both scripts get the same sheet of 2 columns by 3 rows, so their offsets can be
			// compared cell for cell.
			if (t != null) { t.uvAnimationTileX = 2; t.uvAnimationTileY = 3; }
			else { n.uvAnimationTileX = 2; n.uvAnimationTileY = 3; }
		}
		// A 2x3 sheet: cell = column + 2 * row, rows counted down from the top (v = 2/3).
		var cells = new[] { new List<int>(), new List<int>() };
		for (int i = 0; i < 60; i++)
		{
			g.Run("frames 1");
			for (int m = 0; m < 2; m++)
			{
				Vector2 o = mats[m].mainTextureOffset;
				// Turns the offset back into a cell number: x in halves gives the column, and how
				// far y lies below 2/3, in thirds, gives the row. Offset (0.5, 1/3), for example,
				// gives column 1, row 1, cell 3.
				int cell = (int)Math.Round(o.x * 2) + 2 * (int)Math.Round((2 / 3f - o.y) * 3);
				// Only changes are kept, so a cell shown for several frames counts once.
				if (cells[m].Count == 0 || cells[m].Last() != cell) cells[m].Add(cell);
			}
		}
		// The scale is one cell: half the width and a third of the height.
		foreach (var m in mats) Assert.True(m.mainTextureScale == new Vector2(0.5f, 1 / 3f), "scale " + m.mainTextureScale);
		foreach (var seen in cells)
		{
			// Over 60 frames each sheet shows 10 or 11 cells, each one after the last and wrapping
			// from 5 back to 0.
			Assert.InRange(seen.Count, 10, 11);
			for (int i = 1; i < seen.Count; i++) Assert.Equal((seen[i - 1] + 1) % 6, seen[i]);
		}
	});

	[Fact]
	public void Blasts_grow_fade_and_vanish_a_bomb_clears_enemies_and_scale_onstart_grows_to_1() => Live(g =>
	{
		var boss = Body("bossblast", 0).AddComponent<bossexplottion>();
		var bombBody = Body("bomb", 20);
		bombBody.AddComponent<Rigidbody>().isKinematic = true;
		var blast = bombBody.AddComponent<bomb>();
		var dots = Body("dotblast", 40).AddComponent<dotbomb>();
		// All three blasts share radius 3, speed 6 and alpha 1, so after 10 frames each must reach
		// the same z scale, about 2, and alpha 1 - 10/60.
		boss.radius = blast.radius = dots.radius = 3;
		boss.speed = blast.speed = dots.speed = 6;
		boss.Alpha = blast.Alpha = dots.Alpha = 1;
		// The enemy at 21.5 and the ship at 18.5 each stand 1.5 from the bomb at 20, so only the
		// tag decides what the bomb removes.
		var enemy = Obj("square", 21.5f);
		enemy.tag = "Enimy";
		var ship = Obj("ship", 18.5f);
		ship.tag = "Player";
		foreach (var o in new[] { enemy, ship }) o.AddComponent<BoxCollider>();
		// The grower starts at zero scale; it must read 0.3 on y after 10 frames and exactly one
		// after 45.
		var grower = With<scale_onstart>("grower", 60).transform;
		grower.localScale = Vector3.zero;
		var blasts = new Component[] { boss, blast, dots };

		g.Run("frames 10");
		foreach (var b in blasts)
		{
			Near(2, b.transform.localScale.z, 0.02f);
			Near(1 - 10 / 60f, b.renderer.material.color.a);
		}
		Near(0.3f, grower.localScale.y);
		// Five frames more, the enemy is gone and the ship remains; by 25 frames all three blasts
		// are gone.
		g.Run("frames 5");
		Assert.True(enemy == null, "the bomb left the enemy");
		Assert.True(ship != null, "the bomb took the ship");
		g.Run("frames 10");
		foreach (var b in blasts) Assert.True(b.gameObject == null, b.name + " stays");
		g.Run("frames 20");
		Assert.True(grower.localScale == Vector3.one, "grower at " + grower.localScale);
	});

	[Fact]
	public void TimedDestroy_and_destroysound_remove_their_object_after_1_5_s() => Live(g =>
	{
		var objects = new[] { With<TimedDestroy>("spark").gameObject, With<destroysound>("sound").gameObject };
		// 1.5 s is 90 frames, so both objects exist after 80 and are gone by 95.
		g.Run("frames 80");
		Assert.All(objects, o => Assert.True(o != null, o.name + " went early"));
		g.Run("frames 15");
		Assert.All(objects, o => Assert.True(o == null, o.name + " stays"));
	});

	/// <summary>A live copy of a prefab holding T, whose three layouts sit at x 0.1, 0.2, 0.3.</summary>
	static GameObject Placed<T>() where T : MonoBehaviour
	{
		// The prefab is built up before Instantiate, so the copy starts with the GUITexture, T and
		// the layout fields already set.
		var p = Engine.Prefab(typeof(T).Name);
		p.AddComponent<GUITexture>();
		var c = p.AddComponent<T>();
		for (int i = 1; i <= 3; i++)
		{
			// Fields are found by name through reflection, scr1pos to scr3pos and scr1rect to
			// scr3rect, and GetField gives null for a name T lacks, which makes SetValue throw.
			// Layout i gets x i/10 and an inset starting at i, so the x read back tells which
			// layout was chosen.
			typeof(T).GetField("scr" + i + "pos").SetValue(c, new Vector3(i / 10f, 0, 0));
			typeof(T).GetField("scr" + i + "rect").SetValue(c, new Rect(i, i, 10, 10));
		}
		return (GameObject)Object.Instantiate(p);
	}

	[Fact]
	public void Background_joystick_and_notice_layouts_follow_the_screen_size() => Live(g =>
	{
		var low = With<loadbg>("bg").gameObject.AddComponent<Renderer>().material;
		var joy = Placed<joystickpositionmanger>();
		var notice = Placed<flobjectdisplay>();
		// At the default 1024 by 600, the joystick takes layout 3, the notice layout 2 and the
		// background the ldpi texture.
		g.Run("frames 1");
		Assert.Equal("Background_ldpi", low.mainTexture.name);
		Assert.Equal((0.3f, 3f), (joy.transform.position.x, joy.guiTexture.pixelInset.x));
		Assert.Equal((0.2f, 2f), (notice.transform.position.x, notice.guiTexture.pixelInset.x));
		// Screen.width and Screen.height are plain static fields, so objects made after the change
		// see 1280 by 800: the new notice takes layout 3 and the new background the hdpi texture.
		Screen.width = 1280;
		Screen.height = 800;
		var high = With<loadbg>("bg").gameObject.AddComponent<Renderer>().material;
		notice = Placed<flobjectdisplay>();
		g.Run("frames 1");
		Assert.Equal("Background_hdpi", high.mainTexture.name);
		Assert.Equal((0.3f, 3f), (notice.transform.position.x, notice.guiTexture.pixelInset.x));
	});

	[Fact]
	public void flashingtext_shows_a_notice_fades_it_and_resets_after_2_s() => Live(g =>
	{
		var text = With<flashingtext>("notice");
		text.gameObject.AddComponent<GUITexture>();
		// Seven textures named notice0 to notice6, so the drawn name tells which index is showing.
		text.flashingTex = Enumerable.Range(0, 7).Select(i => (Texture)Parts.Tex("notice" + i)).ToArray();
		g.Run("frames 1");
		// EXTLFE puts up notice5; a second later it has faded to alpha 0.6, and after 125 frames,
		// past 2 s, the texture is notice0 again at full alpha.
		text.EXTLFE();
		g.Run("frames 60");
		Assert.NotNull(g.Find("GUITexture", "notice:notice5"));
		Near(0.6f, text.guiTexture.color.a);
		g.Run("frames 65");
		Assert.NotNull(g.Find("GUITexture", "notice:notice0"));
		Assert.Equal(1f, text.guiTexture.color.a);
	});

	[Fact]
	public void Playsound_plays_the_clip_named_by_the_message() => Live(g =>
	{
		var player = With<Playsound>("speaker");
		var source = player.gameObject.AddComponent<AudioSource>();
		// Clip 0 is "boom" and clip 1 is "pew": "Bullet" picks the second and "Bomb" the first,
		// and the source is playing after the message.
		player.otherClip = new[] { new AudioClip { name = "boom" }, new AudioClip { name = "pew" } };
		player.SendMessage("playsound", "Bullet");
		Assert.Equal("pew", source.clip.name);
		Assert.True(source.isPlaying);
		player.SendMessage("playsound", "Bomb");
		Assert.Equal("boom", source.clip.name);
	});

	// ---- Small screens ----

	[Fact]
	public void Gui_posts_the_typed_name_and_score_to_the_server() => Live(g =>
	{
		With<Gui>("poster");
		// The click at (75, 125) sends the typed name, and the server's list then holds a line for
		// Bob with 40 as the score.
		g.Run("frames 1", "type Bob", "click 75 125");
		Assert.Contains("Bob\t40\t", new WWW(g.Host.Server.Url + "/scores").text);
	});

	[Fact]
	public void Guitext_puts_back_the_front_window_where_the_two_overlap() => Live(g =>
	{
		With<Guitext>("windows");
		g.Run("frames 1");
		// Windows are listed in draw order, so the last name is the front window.
		Func<string> windows = () => string.Join(" ", g.Screen().Where(i => i.Kind == "Window").Select(i => i.Text));
		Assert.Equal("First Second", windows());
		// (100, 50) is on both Put Back buttons: the front window answers and goes behind.
		g.Run("click 100 50");
		Assert.Equal("Second First", windows());
		g.Run("click 100 50");
		Assert.Equal("First Second", windows());
	});

	[Fact]
	public void window_popup_goes_when_OK_is_clicked() => Live(g =>
	{
		var popup = With<window>("popup");
		popup.style = new GUIStyle("popupstyle");
		g.Run("frames 1");
		// At the default screen width, the popup window's rect starts at x 387.
		Assert.Equal(387f, g.Find("Window", "popupstyle").Rect.x);
		var ok = g.Screen().Single(i => i.Kind == "Button" && i.Text == "OK");
		// The lower edge of OK: its middle is under the title screen's Play button.
		g.Run("click " + (int)(ok.Rect.x + 100) + " " + (int)(ok.Rect.y + ok.Rect.height - 2));
		Assert.True(popup == null, "the popup stays");
		Assert.Null(g.Find("Window", "popupstyle"));
		Assert.Equal(0, Application.loadedLevel);
	});

	[Fact]
	public void gui_stretches_the_menu_background_over_the_screen() => Live(g =>
	{
		With<gui>("menubackground").drawMenu = Parts.Tex("drawMenu");
		g.Run("frames 1");
		// The texture fills the whole default 1024 by 600 screen from the top left corner.
		Assert.Equal(new Rect(0, 0, 1024, 600), g.Find("Texture", "drawMenu").Rect);
	});

	[Fact]
	public void destroy_reset_button_replaces_the_orb() => Live(g =>
	{
		With<destroy>("reset").pre = Engine.Prefab("redorbs").transform;
		// Two frames let the first orb be made from pre; clicking (35, 35) then destroys it and
		// makes exactly one new orb at the origin.
		g.Run("frames 2");
		var first = Named("redorbs(Clone)").Single();
		g.Run("click 35 35");
		var second = Named("redorbs(Clone)").Single();
		Assert.True(first == null, "the old orb stays");
		Assert.Equal(Vector3.zero, second.transform.position);
	});

	// ---- Movers ----

	[Fact]
	public void CircleSpawner_places_its_copies_evenly_on_a_circle() => Live(g =>
	{
		var spawner = With<CircleSpawner>("spawner");
		spawner.prefab = Engine.Prefab("dot");
		spawner.numberOfObjects = 8;
		spawner.radius = 2;
		g.Run("frames 1");
		// The ring is checked point by point with a small tolerance, so the order of spawning does
		// not matter.
		var dots = Named("dot(Clone)").Select(d => d.transform.position).ToList();
		Assert.Equal(8, dots.Count);
		for (int i = 0; i < 8; i++)
		{
			// Point i sits at i times 45 degrees on a circle of radius 2 in the x-z plane; i = 2,
			// for example, gives (0, 0, 2).
			var p = new Vector3(Mathf.Cos(i * Mathf.PI / 4), 0, Mathf.Sin(i * Mathf.PI / 4)) * 2;
			Assert.Contains(dots, d => (d - p).magnitude < 1e-3f);
		}
	});

	[Fact]
	public void flock_key_2_adds_a_seeker_that_closes_in_on_the_target() => Live(g =>
	{
		var f = With<flock>("flock");
		f.pref = Engine.Prefab("boid").transform;
		f.target = Obj("goal", 4).transform;
		// The 2 key adds exactly one boid made from pref.
		g.Run("press 2");
		var boid = Named("boid(Clone)").Single().transform;
		float before = Vector3.Distance(boid.position, f.target.position);
		g.Run("frames 60");
		// At its top speed, the vehicle's own 0.05 units a second.
		Near(0.05f, before - Vector3.Distance(boid.position, f.target.position), 0.0025f);
	});

	[Fact]
	public void starship_on_space_and_dummystarship_on_R_spawn_at_the_edge_and_close_in_on_the_player() => Live(g =>
	{
		// The movers take this box as their Base; a ship tagged Player stands at the origin, and
		// the state is set to RUNNING by hand because no arena level runs here.
		var floor = Obj("arena").AddComponent<BoxCollider>();
		floor.size = new Vector3(10, 1, 6);
		floor.gameObject.AddComponent<BaseProperty>();
		Obj("ship").tag = "Player";
		gamemanager.CurrentState = (int)GameState.RUNNING;
		var fleet = Engine.Prefab("fleet");
		var s = fleet.AddComponent<starship>();
		s.Base = floor;
		s.pref = Engine.Prefab("enemyship").transform;
		var d = fleet.AddComponent<dummystarship>();
		d.Base = floor;
		d.pref = Engine.Prefab("swarmship").transform;
		d.moveSpeed = 0.05f;
		// Both scripts sit on one prefab, so a single Instantiate starts both; space then spawns a
		// starship and R a swarm ship.
		Object.Instantiate(fleet);
		g.Run("frames 1", "press space", "press r");
		var ships = new[] { Named("enemyship(Clone)").Single().transform, Named("swarmship(Clone)").Single().transform };
		var before = ships.Select(t => t.position.magnitude).ToArray();
		// Each ship appears between 2.4 and 5.5 from the origin, where the player stands.
		Assert.All(before, r => Assert.InRange(r, 2.4f, 5.5f));
		g.Run("frames 60");
		// Each at its top speed, the starship's 0.02 and the swarm's moveSpeed 0.05 units a second.
		var top = new[] { 0.02f, 0.05f };
		// Over 60 frames, one second, the distance to the middle must shrink by 90 to 102 percent
		// of the ship's top speed.
		for (int i = 0; i < 2; i++) Assert.InRange(before[i] - ships[i].position.magnitude, top[i] * 0.9f, top[i] * 1.02f);
		// With a shot on the field the starship flees from where the shot will be: one at (2, -2)
		// sends a ship at the middle toward -x and +z.
		var shot = Obj("shot");
		shot.transform.position = new Vector3(2, 0, -2);
		shot.tag = "Bullets";
		shot.AddComponent<Rigidbody>();
		var ship = (vehicle)GameObject.Find("fleet(Clone)").GetComponent<starship>().Vehicles[0];
		// Putting the ship at the middle at rest lets one frame's velocity show the flee alone.
		ship._position = ship._velocity = Vector3.zero;
		g.Run("frames 1");
		Assert.True(ship._velocity.x < 0 && ship._velocity.z > 0, "fled toward -x +z: " + ship._velocity);
	});

	[Fact]
	public void E_Triangle_walks_to_the_player_spinning_its_triangle() => Live(g =>
	{
		var enemy = Obj("triangleenemy");
		var blade = Obj("triangle").transform;
		blade.parent = enemy.transform;
		enemy.AddComponent<E_Triangle>();
		Obj("player", 3);
		// With the player at x 3, after 45 frames (0.75 s) the enemy has walked 0.75 toward it,
		// one unit a second, and its triangle has turned 600 degrees, which reads as 240.
		g.Run("frames 45");
		Near(0.75f, enemy.transform.position.x);
		Near(600 - 360, blade.eulerAngles.y, 0.5f);
		// Among enemies tagged Enemy, one close by makes it avoid, whatever the list holds after
		// it, and a destroyed one no longer does.
		Func<float, E_Triangle> tagged = z =>
		{
			var other = Obj("triangleenemy");
			other.transform.position = new Vector3(-2, 0, z);
			// Each tagged enemy gets a "triangle" child of its own, as the first one has.
			Obj("triangle").transform.parent = other.transform;
			other.tag = "Enemy";
			return other.AddComponent<E_Triangle>();
		};
		// a and b stand 0.1 apart at x -2, and far is 4 from a along z; one frame later a avoids
		// (state 1) and far does not, and two frames after b is destroyed a is back at 0.
		E_Triangle a = tagged(1), b = tagged(1.1f), far = tagged(-3);
		g.Run("frames 1");
		Assert.Equal((1, 0), (a.state, far.state));
		Object.Destroy(b.gameObject);
		g.Run("frames 2");
		Assert.Equal(0, a.state);
	});

	[Fact]
	public void E_square_bounces_off_the_left_edge() => Live(g =>
	{
		// Starts at x -4.25, near the left edge.
		var square = With<E_square>("square", -4.25f).transform;
		g.Run("frames 20");
		// The expected values move the square 0.02 a frame: z grows on all 20 frames, and x is 16
		// frames of rightward travel from -4.29, where it turned.
		Near(-4.29f + 16 * 0.02f, square.position.x, 0.001f);
		Near(20 * 0.02f, square.position.z, 0.001f);
	});

	[Fact]
	public void move_walks_with_W_and_D_at_10_units_a_second() => Live(g =>
	{
		var walker = With<move>("walker").transform;
		// 30 frames of W and 6 of D at 10 units a second give 5 on z and 1 on x, which holds only
		// at 60 frames a second.
		g.Run("hold w 30", "hold d 6");
		Assert.True(walker.position == new Vector3(1, 0, 5), "at " + walker.position);
	});

	static bool WallReached(Dummy1 d)
	{
		// wallReached is a private instance field, so it is read by reflection and must keep that
		// name.
		return (bool)typeof(Dummy1).GetField("wallReached", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
	}

	[Fact]
	public void Dummy1_patrols_and_Dummy2_broadcasts_its_Sphere_collision_to_it() => Live(g =>
	{
		var wall = Obj("Wall", 3);
		wall.AddComponent<BoxCollider>();
		// The kinematic rigidbody lets the wall take part in collisions without being pushed.
		wall.AddComponent<Rigidbody>().isKinematic = true;
		var report = wall.AddComponent<Dummy2>();
		var sphere = Obj("Sphere");
		sphere.AddComponent<SphereCollider>();
		var cube = Obj("Cube");
		cube.AddComponent<BoxCollider>();
		var sphereMover = sphere.AddComponent<Dummy1>();
		var cubeMover = cube.AddComponent<Dummy1>();
		float farthest = 0;
		// Reading every frame records the furthest x, 5 to 5.5, beyond the wall at 3, and by frame
		// 30 the sphere is back near 1.
		for (int i = 0; i < 30; i++) { g.Run("frames 1"); farthest = Math.Max(farthest, sphere.transform.position.x); }
		Assert.InRange(farthest, 5, 5.5f);
		Assert.InRange(sphere.transform.position.x, 0.5f, 1.5f);
		// Dummy2 saw the sphere hit the wall, and only the sphere's Dummy1 has wallReached set.
		Assert.Same(wall, report.collisionObject.thisObject);
		Assert.Same(sphere, report.collisionObject.colliderObject);
		Assert.True(WallReached(sphereMover));
		Assert.False(WallReached(cubeMover));
	});

	[Fact]
	public void mesage_records_fire_and_notfire() => Live(g =>
	{
		var m = With<mesage>("gun");
		m.SendMessage("fire");
		// Each message adds one to got, fire and notfire alike.
		Assert.Equal(1, m.got);
		m.SendMessage("notfire");
		Assert.Equal(2, m.got);
	});
}
