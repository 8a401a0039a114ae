// The scenes of the build list, built in code as ../shared/scenes.md lists them: only the objects
// and fields that the scripts look up, read or need to run. Art is blank.
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// A single instance is made by Game and its Build is handed to the player as the scene
	/// builder. The constructor's skins, clips and prefabs are therefore made once and reused by
	/// every scene, while each Build call makes only the named scene's own objects.
	/// </summary>
	public sealed class Scenes
	{
		/// <summary>
		/// The order fixes each scene's build index: 0 logo, 1 menu, 2 story, 3–9 tutorial_1–7, 10
		/// level_select, 11–70 the sixty chapter levels, 71–75 bonus_1–5. Level subtracts 10, so
		/// level_1-1 is level 1, level_3-20 is 60 and bonus_1 is 61.
		/// </summary>
		public static readonly List<string> BuildList = MakeBuildList();

		static List<string> MakeBuildList()
		{
			List<string> names = new List<string> { "logo", "menu", "story" };
			for (int i = 1; i <= 7; i++) names.Add("tutorial_" + i);
			names.Add("level_select");
			for (int chapter = 1; chapter <= 3; chapter++)
				for (int i = 1; i <= 20; i++) names.Add("level_" + chapter + "-" + i);
			for (int i = 1; i <= 5; i++) names.Add("bonus_" + i);
			return names;
		}

		// The assets, made once and shared by every scene.
		readonly Dictionary<string, GUISkin> skins = new Dictionary<string, GUISkin>();
		readonly AudioClip drip = new AudioClip("drip"), drip1 = new AudioClip("drip1"), drip2 = new AudioClip("drip2"), drip3 = new AudioClip("drip3");
		/// <summary>
		/// Templates built in the constructor and handed to scripts as fields: ripple to
		/// inputScript, leaf and currentLeaf to spawners, bubble to the menu's spawner, the ribbons
		/// to menuScript, and the rocks and plants to menuScript in chase levels.
		/// </summary>
		readonly GameObject ripple, ribbonRed, ribbonGreen, ribbonBlue, leaf, currentLeaf, bubble, splash, rock1, rock2, rock3, rock4, plant1, plant2;

		public Scenes()
		{
			// Each skin's name is set to its key, and that name is what the screen text prints as
			// the skin of every GUI call drawn with it.
			foreach (string name in new[] { "menuGUI", "fbGUI", "cgGUI", "addGUI", "iapGUI", "timeGUI", "trophGUI", "slideGUI", "xGUI", "tickGUI", "selGUI", "selGUI2" })
				skins[name] = new GUISkin { name = name };
			ripple = Prefab("ripple", "ripple");
			CircleCollider2D rippleCollider = ripple.AddComponent<CircleCollider2D>();
			rippleCollider.radius = 1f; rippleCollider.isTrigger = false;
			ripple.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
			ripple.AddComponent<rippleScript>();
			ribbonRed = Prefab("ribbon_red");
			// Each ribbon prefab sets exactly one of the three colour flags.
			ribbonRed.AddComponent<ribbonScript>().isRed = true;
			ribbonGreen = Prefab("ribbon_green");
			ribbonGreen.AddComponent<ribbonScript>().isGreen = true;
			ribbonBlue = Prefab("ribbon_blue");
			ribbonBlue.AddComponent<ribbonScript>().isBlue = true;
			leaf = Leaf("leaf");
			currentLeaf = Leaf("current_leaf");
			// The copy marked isCurrent2 is given to the spawners of water currents (see Current),
			// while the plain leaf goes to the level's "leaves" spawner.
			currentLeaf.GetComponent<leafScript>().isCurrent2 = true;
			bubble = Prefab("bubble");
			bubble.AddComponent<Rigidbody>();
			bubble.AddComponent<bubbleScript>();
			// Made without Prefab, so it has no SpriteRenderer, only a particle system with a
			// one-second lifetime; the logo scene passes that system to SpecialEffectsHelper.
			splash = Player.CreateAsset("splash");
			splash.AddComponent<ParticleSystem>().startLifetime = 1f;
			rock1 = Rock(Prefab("rock1", "fail"));
			rock2 = Rock(Prefab("rock2", "fail"));
			rock3 = Rock(Prefab("rock3", "fail"));
			rock4 = Rock(Prefab("rock4", "fail"));
			plant1 = Prefab("plant1");
			plant1.AddComponent<shrinkScript>();
			plant2 = Prefab("plant2");
			plant2.AddComponent<shrinkScript>();
		}

		static GameObject Prefab(string name, string tag = null)
		{
			GameObject go = Player.CreateAsset(name);
			if (tag != null) go.tag = tag;
			go.AddComponent<SpriteRenderer>();
			return go;
		}

		static GameObject Leaf(string name)
		{
			GameObject go = Prefab(name);
			go.AddComponent<Rigidbody>();
			go.AddComponent<leafScript>();
			return go;
		}

		// An obstacle: a 0.6 x 0.6 box that shrinks away when the level ends.
		static GameObject Rock(GameObject go)
		{
			go.AddComponent<BoxCollider2D>().size = new Vector2(0.6f, 0.6f);
			go.AddComponent<shrinkScript>();
			return go;
		}

		/// <summary>
		/// The parent is set before the position, so callers pass world coordinates even for
		/// children (LevelSelect puts ribbons at their tile's own position). z is 0 here, and Build
		/// moves the camera back afterwards.
		/// </summary>
		static GameObject Obj(string name, float x = 0, float y = 0, string tag = null, GameObject parent = null)
		{
			GameObject go = new GameObject(name);
			if (tag != null) go.tag = tag;
			if (parent != null) go.transform.parent = parent.transform;
			go.transform.position = new Vector3(x, y, 0);
			return go;
		}

		static GameObject Sprite(string name, float x = 0, float y = 0, string tag = null, GameObject parent = null)
		{
			GameObject go = Obj(name, x, y, tag, parent);
			go.AddComponent<SpriteRenderer>();
			return go;
		}

		/// <summary>
		/// Runs on every scene load with the scene's name. The logo scene gets only a camera, the
		/// manager scripts and the logo, then returns. Every other scene gets a camera with input
		/// and the menu script with seven skins. Names with no branch below, such as story, stop
		/// there.
		/// </summary>
		public void Build(string scene)
		{
			Player.Print("scene " + scene);
			GameObject cam = Obj("Main Camera", 0, 0, "MainCamera");
			cam.transform.position = new Vector3(0, 0, -10);
			cam.AddComponent<Camera>().orthographicSize = 3.75f;
			cam.AddComponent<ScreenSize>();
			// Of the scenes built here, only logo adds the manager with levelScript, whose
			// levelInstance Level reads later; Game loads index 0, logo, first.
			if (scene == "logo")
			{
				GameObject manager = Obj("manager");
				SoundEffectsHelper sounds = manager.AddComponent<SoundEffectsHelper>();
				sounds.dripSound = drip; sounds.drip1Sound = drip1; sounds.drip2Sound = drip2; sounds.drip3Sound = drip3;
				manager.AddComponent<levelScript>();
				manager.AddComponent<GPG>();
				manager.AddComponent<SpecialEffectsHelper>().splashEffect = splash.GetComponent<ParticleSystem>();
				Obj("logo").AddComponent<logoScript>();
				return;
			}
			cam.AddComponent<inputScript>().Ripple = ripple;
			menuScript menu = Obj("menu").AddComponent<menuScript>();
			menu.menuGUI = skins["menuGUI"]; menu.fbGUI = skins["fbGUI"]; menu.cgGUI = skins["cgGUI"]; menu.addGUI = skins["addGUI"];
			menu.iapGUI = skins["iapGUI"]; menu.timeGUI = skins["timeGUI"]; menu.trophGUI = skins["trophGUI"];
			// StartsWith also catches level_select, so it must be tested before the level_ prefix.
			if (scene == "menu") Menu();
			else if (scene == "level_select") LevelSelect();
			else if (scene.StartsWith("tutorial_") || scene.StartsWith("level_") || scene.StartsWith("bonus_"))
			{
				menu.redRib = ribbonRed; menu.greenRib = ribbonGreen; menu.blueRib = ribbonBlue;
				if (scene.StartsWith("tutorial_")) Tutorial(scene);
				else Level(menu, Player.Scenes.IndexOf(scene) - 10);
			}
		}

		void Menu()
		{
			// It is placed at x 15, outside the view, which spans x −5 to 5 on a 4:3 screen.
			runScript settings = Obj("settings", 15, 0).AddComponent<runScript>();
			settings.slideGUI = skins["slideGUI"]; settings.cgGUI = skins["cgGUI"]; settings.xGUI = skins["xGUI"]; settings.tickGUI = skins["tickGUI"];
			GameObject swan = Obj("swan", -1, -1.5f);
			swan.AddComponent<Rigidbody2D>().drag = 1.5f;
			menuPlayerScript swanScript = swan.AddComponent<menuPlayerScript>();
			swanScript.swan1 = Sprite("sibling_1", 1, -2);
			swanScript.swan2 = Sprite("sibling_2", 2, -2);
			swanScript.swan3 = Sprite("sibling_3", 3, -2);
			for (int i = 1; i <= 2; i++)
			{
				GameObject fish = Sprite("fish_" + i);
				fish.AddComponent<Rigidbody2D>().drag = 1.5f;
				fish.AddComponent<fishScript>();
			}
			Obj("bubbles").AddComponent<spawnScript>().backBubble = bubble;
		}

		void LevelSelect()
		{
			for (int m = 1; m <= 4; m++)
			{
				// Only the first painting is in view at x 0; paintings 2 to 4 wait at x 11.
				GameObject painting = Sprite("painting_" + m, m == 1 ? 0 : 11, -0.7f);
				Animator animator = painting.AddComponent<Animator>();
				// Each clip sets its pose at once: swivel enlarges the painting to 1.3, and
				// swivel_back returns it to 1.
				animator.clips["swivel"] = a => a.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
				animator.clips["swivel_back"] = a => a.transform.localScale = new Vector3(1f, 1f, 1f);
				painting.AddComponent<mapScript>().mapNum = m;
			}
			for (int m = 1; m <= 4; m++)
			{
				GameObject chapter = Obj("chapter_" + m, 0, 0, "map" + m);
				// The chapters hold levels 1–20, 21–40, 41–60 and 61–65, the bonus levels being
				// the short fourth chapter.
				int first = m * 20 - 19, last = m == 4 ? 65 : m * 20;
				for (int n = first; n <= last; n++)
				{
					int k = n - first;
					// Five columns 1.5 apart from x −3, and rows 1.1 apart downwards from y 1.2.
					// For example, level 27 is k 6 in chapter 2: column 1, row 1, so it sits at
					// (−1.5, 0.1).
					GameObject tile = Obj("tile_" + n, -3 + 1.5f * (k % 5), 1.2f - 1.1f * (k / 5), null, chapter);
					tile.AddComponent<BoxCollider>();
					selectScript select = tile.AddComponent<selectScript>();
					select.number = n; select.selGUI = skins["selGUI"]; select.selGUI2 = skins["selGUI2"];
					Vector3 at = tile.transform.position;
					// Levels under 60 get three ribbons except the chase levels 20 and 40, bonus
					// levels get only red, and 20, 40 and 60 get none.
					if (n < 60 && n != 20 && n != 40)
						foreach (string ribbon in new[] { "ribbon_red", "ribbon_green", "ribbon_blue" }) Sprite(ribbon, at.x, at.y, null, tile);
					else if (n > 60) Sprite("ribbon_red", at.x, at.y, null, tile);
				}
			}
		}

		/// <summary>
		/// Set by PlaySet and read by Level straight after it in the same Build: back gets the
		/// rotation of ice levels, and the borders go to the menu in chase levels.
		/// </summary>
		GameObject back, borderTop, borderBottom;

		// The swan, the screen's edges, the background and the foreground.
		GameObject PlaySet(float swanX, float swanY)
		{
			back = Sprite("back", 0, 0, "back");
			Sprite("fore", 0, 0, "fore");
			GameObject swan = Obj("swan", swanX, swanY, "Player");
			Rigidbody2D body = swan.AddComponent<Rigidbody2D>();
			body.mass = 1f; body.drag = 1.5f;
			swan.AddComponent<CircleCollider2D>().radius = 0.3f;
			swan.AddComponent<playerScript>();
			Obj("swan_anim", swanX, swanY, null, swan).AddComponent<Animator>();
			// The inner edges of the top and bottom borders sit at 4.25 − 0.5 = ±3.75, the
			// camera's orthographic size. The side borders' inner edges sit at ±5, the half-width
			// of a 4:3 view. Every border is tagged fail.
			borderTop = Border("border_top", 0, 4.25f, 12, 1);
			borderBottom = Border("border_bottom", 0, -4.25f, 12, 1);
			Border("border_left", -5.5f, 0, 1, 9.5f);
			Border("border_right", 5.5f, 0, 1, 9.5f);
			return swan;
		}

		static GameObject Border(string name, float x, float y, float width, float height)
		{
			GameObject border = Obj(name, x, y, "fail");
			border.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
			return border;
		}

		/// <summary>
		/// A still cygnet is a trigger with no body. A moving one has a solid collider plus a body,
		/// a trail and goalScript.
		/// </summary>
		static GameObject Cygnet(int number, float x, float y, bool moving)
		{
			GameObject cygnet = Sprite("cygnet_" + number, x, y, "goal");
			CircleCollider2D collider = cygnet.AddComponent<CircleCollider2D>();
			collider.radius = 0.25f; collider.isTrigger = !moving;
			cygnet.AddComponent<followScript>().isMover = moving;
			if (moving)
			{
				cygnet.AddComponent<Rigidbody2D>().drag = 1.5f;
				cygnet.AddComponent<TrailRenderer>();
				cygnet.AddComponent<goalScript>();
			}
			return cygnet;
		}

		/// <summary>
		/// The spawn area is the box itself. For example, Current(−1, 0, 4, 7.5) spawns within x −3
		/// to 1 and y −3.75 to 3.75, the full height of the view.
		/// </summary>
		spawnScript Current(float x, float y, float width, float height)
		{
			GameObject current = Obj("current", x, y, "current2");
			current.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
			spawnScript spawn = current.AddComponent<spawnScript>();
			spawn.isCurrent = true;
			spawn.backBubble = currentLeaf;
			spawn.minX = x - width / 2; spawn.maxX = x + width / 2;
			spawn.minY = y - height / 2; spawn.maxY = y + height / 2;
			return spawn;
		}

		static void Ice(float x, float y)
		{
			GameObject ice = Sprite("ice", x, y, "ice1");
			ice.AddComponent<Rigidbody2D>().drag = 3f;
			ice.AddComponent<BoxCollider2D>().size = new Vector2(0.4f, 2f);
			ice.AddComponent<iceScript>();
			ice.AddComponent<iceCollScript>();
			Sprite("ice_edge", x, y, null, ice);
			// The piece is a separate object 1.5 above the ice, not its child, so it does not move
			// with the ice's body.
			Obj("ice_piece", x, y + 1.5f).AddComponent<rotateScript>().isIce = true;
		}

		void Tutorial(string scene)
		{
			if (scene == "tutorial_4")
			{
				PlaySet(-2.9f, 0.8f);
				Sprite("finger1", -3.75f, 0.3f, "finger1");
				Sprite("finger2", 3.25f, 0.3f, "finger2");
			}
			else if (scene == "tutorial_5")
			{
				PlaySet(-3.8f, 1.15f);
				Cygnet(1, -0.5f, -1.2f, false);
				Sprite("finger1", -4.5f, 0.6f, "finger1");
				Sprite("finger2", -2.5f, 1.5f, "finger2");
			}
			else
			{
				PlaySet(-1.8f, 0);
				// tutorial_6 puts the cygnet at x 3, tutorial_7 at 2.5, and tutorials 1–3 at 1.
				// Only tutorial_1 adds a finger hint, so 2 and 3 build the same set.
				float cygnetX = scene == "tutorial_6" ? 3f : scene == "tutorial_7" ? 2.5f : 1f;
				Cygnet(1, cygnetX, 0, false);
				if (scene == "tutorial_1") Sprite("finger", -2.6f, -0.5f, "finger");
				if (scene == "tutorial_6") Current(1, 0, 3, 2);
				if (scene == "tutorial_7") Ice(0.5f, 0);
			}
		}

		// A level by its number: its index in the build list less 10.
		void Level(menuScript menu, int n)
		{
			GameObject swan = PlaySet(-3.5f, 0);
			GameObject rock = Rock(Sprite("rock", 0, 2.5f, "fail"));
			Obj("leaves").AddComponent<spawnScript>().backBubble = leaf;
			Sprite("mark_red", 0, 0, "red");
			Sprite("mark_green", 0, 0, "green");
			Sprite("mark_blue", 0, 0, "blue");
			// bonus is levels 61–65, chase is the boss levels 20 and 40, and drifting is 21–39.
			bool bonus = n > 60, chase = n == 20 || n == 40, drifting = n > 20 && n < 40;
			// The number of cygnets is looked up by level number.
			int count = levelScript.levelInstance.allCyg[n];
			// Slot i goes to column i % 5 and row rows[i / 5], rows alternating outward from the
			// centre. For example, i 7 is at (0.9, −1.2). A count above 25 runs past the five
			// rows.
			float[] rows = { 0, -1.2f, 1.2f, -2.4f, 2.4f };
			for (int i = 0; i < count; i++)
			{
				if (chase)
				{
					// In level 20 every chaser starts at y 0; in level 40 the first starts at 1
					// and the rest at −1.
					Chaser(i + 1, n == 20 ? 0 : (i == 0 ? 1 : -1));
					continue;
				}
				bool drifts = drifting && i == 0;
				// Every cygnet moves in bonus levels. From level 6 the last one moves, and in
				// drifting levels the first one moves and is marked isStat.
				bool moves = bonus || (n >= 6 && i == count - 1) || drifts;
				GameObject cygnet = Cygnet(i + 1, -1.5f + 1.2f * (i % 5), rows[i / 5], moves);
				if (drifts) cygnet.GetComponent<goalScript>().isStat = true;
				followScript follow = cygnet.GetComponent<followScript>();
				// Only the first cygnet of levels 15, 35 and 55 carries a gold flag.
				if (i == 0) { follow.isGold1 = n == 15; follow.isGold2 = n == 35; follow.isGold3 = n == 55; }
			}
			// && binds tighter than ||, so this is levels 16–19 or 54. The rock travels from y 2.5
			// to −2.5 in 2 seconds, and in 54 it is flagged as held by ice.
			if (n >= 16 && n <= 19 || n == 54)
			{
				rockScript mover = rock.AddComponent<rockScript>();
				mover.time = 2f; mover.finishPos = new Vector3(0, -2.5f, 0); mover.isIceHeld = n == 54;
			}
			// This includes 40, so that chase level also gets a current. Levels 30, 33 and 56 get
			// currents that stop after 3 seconds.
			if (n > 20 && n <= 40 || n == 51 || n == 56)
			{
				spawnScript spawn = Current(-1, 0, 4, 7.5f);
				if (n == 30 || n == 33 || n == 56)
				{
					spawn.isStopping = true; spawn.stopTime = 3f;
				}
			}
			if (n > 40 && n < 60)
			{
				Ice(-2.5f, 0);
				back.AddComponent<rotateScript>().isBack = true;
			}
			// In chase levels the menu gets the borders and the obstacle prefabs, the swan also
			// gets menuPlayerScript, and two maze rocks at x 2 mark the boss lane.
			if (chase)
			{
				menu.topBorder = borderTop; menu.botBorder = borderBottom;
				menu.rock1 = rock1; menu.rock2 = rock2; menu.rock3 = rock3; menu.rock4 = rock4; menu.plant1 = plant1; menu.plant2 = plant2;
				swan.AddComponent<menuPlayerScript>();
				Rock(Sprite("maze_1", 2, 2.5f, "fail")).GetComponent<shrinkScript>().isBossLevel = true;
				Rock(Sprite("maze_2", 2, -2.5f, "fail")).GetComponent<shrinkScript>().isBossLevel = true;
			}
			if (n == 60) BlackSwan(swan);
			// The box spans x 4.5 to 5 and the full 7.5-unit view height, up against the right
			// border's inner edge.
			if (bonus) Obj("levelBox", 4.75f, 0).AddComponent<BoxCollider2D>().size = new Vector2(0.5f, 7.5f);
		}

		// A boss cygnet of the chase levels: swims away and back, then swims freely.
		static void Chaser(int number, float y)
		{
			GameObject cygnet = Cygnet(number, 4, y, false);
			cygnet.AddComponent<Rigidbody2D>().drag = 1.5f;
			cygnet.AddComponent<TrailRenderer>();
			cygnet.AddComponent<menuPlayerScript>().isCyg = true;
			shrinkScript shrink = cygnet.AddComponent<shrinkScript>();
			shrink.isBoss = true; shrink.isCygnet = true; shrink.isObMovingDown = true;
			followScript follow = cygnet.GetComponent<followScript>();
			follow.isMover = true; follow.isBoss = true;
		}

		static void BlackSwan(GameObject swan)
		{
			GameObject boss = Obj("black_swan", 3, 0, "boss");
			boss.AddComponent<Rigidbody2D>().drag = 1.5f;
			boss.AddComponent<CircleCollider2D>().radius = 0.4f;
			bossScript script = boss.AddComponent<bossScript>();
			script.playerHit = swan;
			script.bossBody = Sprite("black_swan_body", 3, 0, null, boss);
			Obj("black_swan_anim", 3, 0, null, boss).AddComponent<Animator>();
			script.bossHealth = Obj("boss_health", 4.5f, 3);
			// The health bar is scaled to 6 units tall at the top right.
			script.bossHealth.transform.localScale = new Vector3(1, 6, 1);
			Rock(Sprite("rock_upper", 1, 1.5f, "fail"));
			Rock(Sprite("rock_lower", 1, -1.5f, "fail"));
		}
	}
}
