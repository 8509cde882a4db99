// The rules the arena's jobs rest on: gamemanager's thresholds, the wave spawner's counting and
// turns, and the life scripts' bars, legs and last hits. Each runs in the start's own arena.
using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class RulesTests
{
	/// <summary>A game in the arena; quiet, the first wave is gone and no other comes (the
	/// spawners hold while a bomb goes off). No script may throw.</summary>
	static void Arena(Action<Game> test, bool quiet = false, params (string, object)[] saved)
	{
		using (var g = Game.Arena(saved))
		{
			if (quiet)
			{
				gamemanager.bomonexplotion = true;
				Clear("Enimy");
				g.Run("frames 8");
				Assert.Equal(0, EnemySpwanController.EnemiesOnField);
			}
			test(g);
			Assert.Empty(Engine.Errors);
		}
	}

	static GameObject[] Tagged(string tag) { return GameObject.FindGameObjectsWithTag(tag); }
	static void Clear(string tag) { foreach (var e in Tagged(tag)) Object.Destroy(e); }
	static int Named(string name) { return Object.FindObjectsOfType(typeof(GameObject)).Count(o => o.name == name); }
	static string Notice { get { return GameObject.Find("flashingtext").guiTexture.texture.name; } }
	static string Pref(string key) { return PlayerPrefs.All[key]; }

	/// <summary>n of the player's shots onto the target at once, and a frame: each one enters it.</summary>
	static void Shoot(Game g, GameObject target, int n = 1)
	{
		var shot = GameObject.Find("bulletlauncher").GetComponent<bullet>().projectile;
		for (int i = 0; i < n; i++) Object.Instantiate(shot, target.transform.position, Quaternion.identity);
		g.Run("frames 1");
	}
	static GameObject Spawn(Transform prefab, float x, float z)
	{
		return ((Transform)Object.Instantiate(prefab, new Vector3(x, 0, z), Quaternion.identity)).gameObject;
	}
	/// <summary>The hit that ends it: it goes, in particles.</summary>
	static void LastHit(Game g, GameObject target)
	{
		int bits = Named("particle(Clone)");
		Assert.True(target != null, target.name + " died early");
		Shoot(g, target);
		Assert.True(target == null, target.name + " lives on");
		Assert.True(Named("particle(Clone)") > bits, target.name + " left no particles");
	}
	static float Bar(GameObject boss) { return boss.transform.Find("lifebar/barholder").localScale.x; }
	/// <summary>What a bomb does to a boss or a special enemy, and a frame.</summary>
	static void Bomb(Game g, GameObject target) { target.SendMessage("Damage"); g.Run("frames 1"); }

	// ---- gamemanager's thresholds ----

	[Fact]
	public void Weapon_changes_past_10000_then_20000_past_the_score_it_changed_at_drawing_from_the_whole_pool() => Arena(g =>
	{
		// The pool and the shop's Mau5head laser; 1, the plain gun, is in no pool, so it shows a change.
		var pool = new[] { 2, 3, 4, 5, 6, 7, 11 };
		bullet.bulletid = 1;
		gamemanager.playerScore = 10000;
		g.Run("frames 1");
		Assert.Equal((1, "notice_none"), (bullet.bulletid, Notice));
		gamemanager.playerScore = 10050;
		g.Run("frames 1");
		Assert.Contains(bullet.bulletid, pool);
		Assert.Equal("notice_newweapon", Notice);
		bullet.bulletid = 1;
		gamemanager.playerScore = 30050;
		g.Run("frames 130");
		Assert.Equal((1, "notice_none"), (bullet.bulletid, Notice));
		gamemanager.playerScore = 30051;
		g.Run("frames 1");
		Assert.Contains(bullet.bulletid, pool);
		Assert.Equal("notice_newweapon", Notice);
		// Every change draws from the pool, the shop's weapon too.
		var drawn = Enumerable.Range(0, 40).Select(i => { gamemanager.playerScore += 20001; g.Run("frames 1"); return bullet.bulletid; }).ToList();
		Assert.Equal(pool, drawn.Distinct().OrderBy(i => i));
	}, false, ("5hEAD", 1));

	[Fact]
	public void Extra_life_each_100000_and_extra_bomb_each_150000_on_a_fixed_schedule() => Arena(g =>
	{
		gamemanager.playerScore = 99999;
		g.Run("frames 1");
		Assert.Equal((3, 3), (gamemanager.Playerlife, gamemanager.Playerbomb));
		// A jump pays every threshold passed, one a frame: lives at 100000, 200000, 300000 and
		// 400000, bombs at 150000, 300000 and 450000 (the arena test of rewards checks the single steps and notices).
		gamemanager.playerScore = 450001;
		g.Run("frames 5");
		Assert.Equal((7, 6), (gamemanager.Playerlife, gamemanager.Playerbomb));
	});

	[Fact]
	public void Multiplier_rises_when_kills_reach_the_random_target_and_resets_with_a_new_target_on_respawn() => Arena(g =>
	{
		int target = gamemanager.randomnumber;
		Assert.InRange(target, 100, 149);
		gamemanager.no_killedenemies = target - 1;
		g.Run("frames 1");
		Assert.Equal((1, target - 1), (gamemanager.multipliers, gamemanager.no_killedenemies));
		gamemanager.no_killedenemies = target;
		g.Run("frames 1");
		Assert.Equal((2, 0), (gamemanager.multipliers, gamemanager.no_killedenemies));
		Assert.InRange(gamemanager.randomnumber, 100, 149);
		// The ship is lost: nothing resets until it comes back a second later.
		gamemanager.no_killedenemies = 40;
		gamemanager.randomnumber = 1000;
		var ship = Game.Player.GetComponent<playerRespawn>();
		ship.cankillplayer = true;
		ship.SendMessage("Destroy");
		g.Run("frames 30");
		Assert.Equal((2, 40, 2), (gamemanager.multipliers, gamemanager.no_killedenemies, gamemanager.Playerlife));
		g.Run("frames 40");
		Assert.NotNull(Game.Player);
		Assert.Equal((1, 0), (gamemanager.multipliers, gamemanager.no_killedenemies));
		Assert.InRange(gamemanager.randomnumber, 100, 149);
	});

	/// <summary>Scores, lets the rewards come, loses the last life and waits past the game-over screen.</summary>
	static void EndGame(Game g, int score)
	{
		gamemanager.playerScore = score;
		g.Run("frames 5");
		gamemanager.Playerlife = 0;
		g.Run("frames 60");
	}

	[Fact]
	public void Game_over_below_the_high_score_pays_its_coins_and_counts_the_game_but_keeps_the_high_score() => Arena(g =>
	{
		EndGame(g, 199999);
		Assert.Equal((8, "8", "5", "250000"), (UNLCKMNGR.Coins, Pref("Player coins"), Pref("PPG"), Pref("PHSR")));
	}, false, ("Player coins", 7), ("PPG", 4), ("PHSR", 250000));

	// ---- EnemySpwanController ----

	[Fact]
	public void Waves_are_counted_come_kind_by_kind_then_the_next_boss_and_wait_for_the_boss_a_pause_and_a_bomb() => Arena(g =>
	{
		// Six waves, each counted as it comes and as it dies, cleared; then the boss that follows.
		Func<string> round = () =>
		{
			foreach (var kind in new[] { "enemy_square", "enemy_trangle", "enemy_circle", "enemy_flower", "enemy_hexagon", "enemy_starship" })
			{
				var wave = Tagged("Enimy");
				Assert.All(wave, e => Assert.Equal(kind + "(Clone)", e.name));
				Assert.Equal(wave.Length, EnemySpwanController.EnemiesOnField);
				Object.Destroy(wave[0]);
				Object.Destroy(wave[1]);
				g.Run("frames 3");
				Assert.Equal(wave.Length - 2, EnemySpwanController.EnemiesOnField);
				Clear("Enimy");
				g.Run("frames 8");
			}
			Assert.Equal((0, 0), (Tagged("Enimy").Length, EnemySpwanController.EnemiesOnField));
			return Tagged("BossEnemy").Single().name;
		};
		Assert.Equal("squareboss(Clone)", round());
		gamemanager.CurrentState = (int)GameState.PAUSE;
		Clear("BossEnemy");
		g.Run("frames 3");
		gamemanager.CurrentState = (int)GameState.RUNNING;
		gamemanager.bomonexplotion = true;
		g.Run("frames 3");
		Assert.Empty(Tagged("Enimy"));
		gamemanager.bomonexplotion = false;
		g.Run("frames 1");
		Assert.Equal("triangleboss(Clone)", round());
	});

	// ---- the vehicles ----

	[Fact]
	public void Wave_enemies_made_past_the_top_edge_heading_out_turn_back_into_the_arena() => Arena(g =>
	{
		// A square bounces in vehicle, a circle in specialvehicle.
		GameObject.Find("1_square_enimy").GetComponent<squareEnimy>().create(new Vector3(0, 0, 3.3f));
		var square = (vehicle)squareEnimy.Vehicles[0];
		var circles = GameObject.Find("3_circle_enimy").GetComponent<circleEnimy>();
		circles.create(new Vector3(2, 0, 3.3f));
		var circle = (specialvehicle)circles.Vehicles[0];
		square._velocity = circle._velocity = Vector3.forward;
		g.Run("frames 60");
		Assert.True(square._position.z < 3f, "the square came back in: " + square._position);
		Assert.True(circle._position.z < 3f && circle.thisObj.position.z < 3f, "the circle came back in: " + circle._position);
	}, true);

	// ---- the life scripts ----

	/// <summary>Shoots it one hit a frame down to 1 life: the bar in tenths after each hit, and
	/// what it should be, a tenth for each step of life begun.</summary>
	static (int[], int[]) Sweep(Game g, GameObject target, int full)
	{
		var life = Enumerable.Range(1, full - 1).Select(i => full - i).ToArray();
		return (life.Select(l => l / (full / 10) + 1).ToArray(), life.Select(l => { Shoot(g, target); return (int)Math.Round(Bar(target) * 10); }).ToArray());
	}

	[Fact]
	public void Boss_bars_drop_a_tenth_per_tenth_of_life_and_the_last_hit_pays_points_times_the_multiplier() => Arena(g =>
	{
		// Life, bomb damage and points of each; the triangle boss sends a triangle every 10th hit,
		// the square boss leaves a ring of 20 squares.
		var bosses = new[] {
			(GameObject.Find("squareboss").GetComponent<SquareBossEnimy>().pref, 200, 30, 5000, 0, 20),
			(GameObject.Find("triangleboss").GetComponent<TriangleBossEnimy>().pref, 300, 25, 8000, 27, 0),
			(GameObject.Find("facemenboss").GetComponent<FacemenBossenimy>().pref, 100, 30, 3000, 0, 0) };
		gamemanager.multipliers = 2;
		foreach (var (prefab, full, blast, points, triangles, squares) in bosses)
		{
			var boss = Spawn(prefab, 3, -2);
			g.Run("frames 1");
			var (expected, bars) = Sweep(g, boss, full);
			Assert.Equal(expected, bars);
			Object.Destroy(boss);
			Clear("Enimy");
			g.Run("frames 8");
			// Another takes a bomb, and exactly the rest of its life in hits.
			boss = Spawn(prefab, -3, 2);
			g.Run("frames 1");
			Bomb(g, boss);
			Shoot(g, boss, full - blast - 1);
			Assert.Equal(triangles, EnemySpwanController.EnemiesOnField);
			Clear("Enimy");
			g.Run("frames 8");
			int multiplier = gamemanager.multipliers, score = gamemanager.playerScore, sounds = Named("bossdies(Clone)");
			LastHit(g, boss);
			Assert.Equal((score + points * multiplier, multiplier + 1), (gamemanager.playerScore, gamemanager.multipliers));
			Assert.Equal((1, sounds + 1, squares), (Named("explosion(Clone)"), Named("bossdies(Clone)"), Named("enemy_square(Clone)")));
			Clear("Enimy");
			g.Run("frames 60");
		}
	}, true);

	static string Legs(GameObject medusa) { return string.Concat(new[] { "Aleg", "Bleg", "Cleg" }.Where(l => medusa.transform.Find(l) != null)); }

	[Fact]
	public void Big_medusa_shares_one_life_between_head_and_legs_and_loses_a_leg_at_each_quarter() => Arena(g =>
	{
		var boss = Spawn(GameObject.Find("bigmedusaboss").GetComponent<BigmedusaBoss>().pref, 2, 1);
		g.Run("frames 1");
		Shoot(g, boss.transform.Find("head").gameObject);
		Assert.Equal(799, bigmedusaboss_life.Totallife);
		// A leg's segments overlap, so a shot there may touch two of them.
		Shoot(g, boss.transform.Find("Cleg/Cleg0").gameObject);
		Assert.InRange(bigmedusaboss_life.Totallife, 797, 798);
		int life = bigmedusaboss_life.Totallife, multiplier = gamemanager.multipliers, score = gamemanager.playerScore;
		Bomb(g, boss);
		Assert.Equal(life - 30, bigmedusaboss_life.Totallife);
		// A leg goes at 600, 400 and 200, each with an explosion and a multiplier step.
		var head = boss.transform.Find("head").gameObject;
		foreach (var (left, legs, bar) in new[] { (610, "AlegBlegCleg", 0.8f), (590, "BlegCleg", 0.8f), (410, "BlegCleg", 0.6f),
			(390, "Cleg", 0.5f), (210, "Cleg", 0.3f), (190, "", 0.3f), (10, "", 0.1f) })
		{
			Shoot(g, head, bigmedusaboss_life.Totallife - left);
			int lost = 3 - legs.Length / 4;
			Assert.Equal((legs, bar, lost, multiplier + lost), (Legs(boss), Bar(boss), Named("explosion(Clone)"), gamemanager.multipliers));
		}
		Bomb(g, boss);
		Assert.True(boss == null, "the big medusa lives on");
		Assert.Equal((score + 20000 * (multiplier + 3), multiplier + 4), (gamemanager.playerScore, gamemanager.multipliers));
	}, true);

	[Fact]
	public void Small_medusa_loses_legs_at_14_8_and_4_dots_take_two_hits_and_bombs_take_both_unpaid() => Arena(g =>
	{
		var medusas = GameObject.Find("specialEnemycreator").GetComponent<smallmedusa>().pref;
		var dots = GameObject.Find("dotscreator").GetComponent<dotenimy>().pref;
		var medusa = Spawn(medusas, 2, 1);
		var dot = Spawn(dots, -2, 1);
		g.Run("frames 1");
		gamemanager.multipliers = 3;
		foreach (var (hits, legs) in new[] { (3, "AlegBlegCleg"), (1, "BlegCleg"), (6, "Cleg"), (4, ""), (3, "") })
		{
			Shoot(g, medusa, hits);
			Assert.Equal((legs, 3 - legs.Length / 4), (Legs(medusa), Named("spbomb(Clone)")));
		}
		int score = gamemanager.playerScore, kills = gamemanager.no_killedenemies;
		LastHit(g, medusa);
		Assert.Equal((score + 2000 * 3, kills + 1, 4), (gamemanager.playerScore, gamemanager.no_killedenemies, Named("spbomb(Clone)")));
		Shoot(g, dot);
		Assert.True(dot != null, "a dot died of one hit");
		LastHit(g, dot);
		Assert.Equal((score + 2150 * 3, kills + 2), (gamemanager.playerScore, gamemanager.no_killedenemies));
		// A bomb blows a medusa up, and its blasts take a dot, for nothing.
		g.Run("frames 60");
		medusa = Spawn(medusas, -2, -1);
		dot = Spawn(dots, -2, -1);
		g.Run("frames 1");
		medusa.SendMessage("Damage");
		g.Run("frames 3");
		Assert.True(medusa == null && dot == null, "the bomb left them");
		Assert.Equal((score + 2150 * 3, kills + 2), (gamemanager.playerScore, gamemanager.no_killedenemies));
	}, true);

	[Fact]
	public void Black_hole_bar_drops_a_tenth_per_two_hits_eating_feeds_it_and_it_dies_paying_points_and_what_it_ate() => Arena(g =>
	{
		var holes = GameObject.Find("specialEnemycreator").GetComponent<blackholeenemy>();
		var hole = Spawn(holes.pref1, 3, -2);
		g.Run("frames 1");
		var (expected, bars) = Sweep(g, hole, 20);
		Assert.Equal(expected, bars);
		// It eats a square: 3 more life, and the square's points kept for its end.
		Spawn(GameObject.Find("1_square_enimy").GetComponent<squareEnimy>().pref, 3, -2);
		g.Run("frames 1");
		Assert.Equal((0.3f, 0), (Bar(hole), Tagged("Enimy").Length));
		Assert.NotEmpty(Object.FindObjectsOfType(typeof(blackholeeffects)));
		Shoot(g, hole, 3);
		gamemanager.multipliers = 2;
		int score = gamemanager.playerScore, kills = gamemanager.no_killedenemies;
		LastHit(g, hole);
		Assert.Equal((score + 1000 * 2 + 25, kills + 1), (gamemanager.playerScore, gamemanager.no_killedenemies));
		Assert.Equal((1, 1), (Named("blackholedies(Clone)"), Named("explosion(Clone)")));
		// Two bombs end one for nothing.
		hole = Spawn(holes.pref2, -3, 2);
		g.Run("frames 1");
		Bomb(g, hole);
		Assert.True(hole != null, "one bomb ended it");
		Bomb(g, hole);
		Assert.True(hole == null, "two bombs left it");
		Assert.Equal(score + 2025, gamemanager.playerScore);
	}, true);
}
