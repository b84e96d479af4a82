// Example host: plays the engine's part for the game. It builds the scene main4 from the game's own
// classes, runs its frames and passes on the input lines it reads (see the README).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Host
{
	/// <summary>
	/// Order matters: it matches lati here and the sticker array fields of SwipeDetector, which
	/// Main4 fills through reflection by these names.
	/// </summary>
	static readonly string[] colori = { "bianco", "giallo", "arancio", "rosso", "blu", "verde" };
	// The way each colour's face looks: up, down, left, right, toward the camera, away from it.
	static readonly Vector3[] lati = { new(0, 1), new(0, -1), new(-1, 0), new(1, 0), new(0, 0, -1), new(0, 0, 1) };

	public static void Main()
	{
		Load();
		// Reads until the input ends; a failing line prints its exception message and the next
		// line still runs.
		for (string line; (line = Console.ReadLine()) != null;)
		{
			try { Run(line); }
			catch (Exception e) { Console.WriteLine(e.Message); }
		}
	}

	public static void Load()
	{
		// LoadScene clears every object and then calls the registered builder, so the entry must
		// exist first.
		SceneManager.scenes["main4"] = Main4;
		SceneManager.LoadScene("main4");
	}

	/// <summary>
	/// Searches inactive objects too, unlike GameObject.Find, and throws on a missing name instead
	/// of giving null.
	/// </summary>
	public static GameObject Find(string name) => Engine.all.Find(o => o.name == name) ?? throw new ArgumentException("no object " + name);

	public static void Run(string line)
	{
		var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float F(int i) => float.Parse(a[i], CultureInfo.InvariantCulture);
		switch (a.FirstOrDefault())
		{
			case "wait":
				// Seconds become frames at 60 a second: wait 0.5 runs 30 frames, wait 0.05 runs 3.
				for (int i = (int)MathF.Round(F(1) * 60); i > 0; i--) Engine.Frame();
				break;
			case "send":
				// The optional fourth word must read true or false, as in send Group24 OnHover
				// true; any other word throws, and Main prints the message.
				Find(a[1]).SendMessage(a[2], a.Length > 3 ? bool.Parse(a[3]) : null);
				break;
			case "mouse":
				Input.mousePosition = new(F(1), F(2));
				// OR-ing keeps a press already set before the next frame, so down and up can both
				// be set at once; Input.NextFrame clears both at the end of each frame.
				Input.mouseDown |= a.Contains("down");
				Input.mouseUp |= a.Contains("up");
				break;
			case "key":
				Input.keyDown = Enum.Parse<KeyCode>(a[1]);
				break;
			case "tilt":
				Input.acceleration = new(F(1), F(2), F(3));
				break;
			case "show":
				var g = Find(a[1]);
				Console.WriteLine($"{g} active={g.activeInHierarchy}");
				// Lists each component with its public fields and with the public properties
				// declared on Component subclasses, printed through Text.
				foreach (var c in g.GetComponents<Component>())
					Console.WriteLine("  " + c.GetType().Name + string.Concat(c.GetType().GetMembers().Select(m => m switch
					{
						FieldInfo f => $" {f.Name}={Text(f.GetValue(c))}",
						PropertyInfo p when p.DeclaringType.IsSubclassOf(typeof(Component)) => $" {p.Name}={Text(p.GetValue(c))}",
						_ => ""
					})));
				break;
			// Matches any other first word; an empty line gives null, matches no case and prints
			// nothing.
			case string other:
				Console.WriteLine("unknown: " + other);
				break;
		}
	}

	/// <summary>
	/// Strings are left whole, since they too are enumerable; a list of two objects prints as [a,
	/// b].
	/// </summary>
	static string Text(object v) => v is IEnumerable e and not string ? $"[{string.Join(", ", e.Cast<object>().Select(Text))}]" : $"{v}";

	static GameObject Obj(string name, Vector3 position = default, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		// The parent is set before the position so that the position setter converts the position
		// into the parent's space.
		if (parent) g.transform.parent = parent.transform;
		g.transform.position = position;
		g.SetActive(active);
		return g;
	}

	static T Add<T>(string name, Vector3 position = default, GameObject parent = null) where T : Component, new() =>
		Obj(name, position, parent).AddComponent<T>();

	static BoxCollider Trigger(GameObject g, Vector3 size)
	{
		var b = g.AddComponent<BoxCollider>();
		b.size = size;
		b.isTrigger = true;
		return b;
	}

	// The scene: art is blank, materials, clips and cameras are named placeholders.
	static void Main4()
	{
		var swipe = Add<SwipeScript>("swipe");
		var cubo = Add<SwipeDetector>("cubo");
		var righe = new CercaCubi[3];
		var colonne = new CercaCubi[3];
		for (int i = 0; i < 3; i++)
		{
			righe[i] = Add<CercaCubi>("riga" + i, new(0, i - 1));
			colonne[i] = Add<CercaCubi>("colonna" + i, new(i - 1, 0));
			righe[i].sw = colonne[i].sw = swipe;
			// A row box is a flat 4 by 0.5 by 4 slab at height i - 1 and a column box the same
			// slab turned across x, so each covers a single layer of pieces; both start switched
			// off.
			Trigger(righe[i].gameObject, new(4, .5f, 4)).enabled = false;
			Trigger(colonne[i].gameObject, new(.5f, 4, 4)).enabled = false;
		}
		// The puzzle's 27 pieces with their stickers, and a second cube for the shake and the swap,
		// its pieces sorted by kind: centres, edges, corners.
		var facce = colori.Select(c => new List<GameObject>()).ToArray();
		var shake = Add<Cshake>("shake");
		var pezzi = new[] { new List<GameObject>(), new(), new(), new() };
		// n runs with z fastest: n = 9(x+1) + 3(y+1) + (z+1), so Group24 is the piece at (1, 1,
		// -1).
		for (int x = -1, n = 0; x < 2; x++)
			for (int y = -1; y < 2; y++)
				for (int z = -1; z < 2; z++, n++)
				{
					Vector3 p = new(x, y, z);
					var pezzo = Add<Button_assign>("Group" + n, p, cubo.gameObject);
					pezzo.gameObject.AddComponent<BoxCollider>();
					pezzo.hor = righe[y + 1];
					pezzo.vert = colonne[x + 1];
					pezzo.sw = swipe;
					for (int c = 0; c < 6; c++)
						if (Vector3.Dot(lati[c], p) > .5f)
						{
							var f = Obj(colori[c] + facce[c].Count, p + lati[c] * .5f, pezzo.gameObject);
							f.tag = "face";
							f.AddComponent<Renderer>();
							f.AddComponent<BoxCollider>();
							facce[c].Add(f);
						}
					var d = Add<rndimpulse>("pezzo" + n, p + new Vector3(5, 0)).gameObject;
					d.AddComponent<Rigidbody>();
					// The index is the count of non-zero coordinates: 0 for the core, 1 for
					// centres, 2 for edges, 3 for corners; the core joins only the shake list.
					pezzi[Math.Abs(x) + Math.Abs(y) + Math.Abs(z)].Add(d);
				}
		shake.cubi = pezzi.SelectMany(l => l).ToArray();
		var scambia = Add<scambiacubo>("scambia");
		scambia.centri = pezzi[1].ToArray();
		scambia.lati = pezzi[2].ToArray();
		scambia.angoli = pezzi[3].ToArray();
		scambia.temp = Obj("temp");
		// Two sets of six in colour order: i = 7 gives set1-giallo, the slot that setmaterials
		// reads for set 1.
		cubo.materiali = Enumerable.Range(0, 12).Select(i => new Material { name = $"set{i / 6}-{colori[i % 6]}" }).ToArray();
		// One checker a colour: nine trigger boxes, each over a sticker's place and its piece.
		var on = colori.Select(c => Obj("on" + c, active: false)).ToArray();
		var off = colori.Select(c => Obj("off" + c)).ToArray();
		var targets = colori.Select(c => Obj("target" + c, active: false)).ToList();
		for (int c = 0; c < 6; c++)
		{
			typeof(SwipeDetector).GetField(colori[c]).SetValue(cubo, facce[c].ToArray());
			var g = Add<gestorechecker>("gestore" + colori[c]);
			g.index = c;
			g.gw = cubo;
			g.facceon = on;
			g.facceoff = off;
			g.targets = targets;
			g.setted = new bool[6];
			foreach (var f in facce[c])
			{
				// The checker sits 0.25 inside its sticker, so its 0.6 box (half-size 0.3) holds
				// both the sticker's collider and its piece's centre.
				var k = Add<CercaFacce>("checker" + f, f.transform.position - lati[c] * .25f, g.gameObject).gameObject;
				k.tag = "checker";
				Trigger(k, Vector3.one * .6f);
			}
		}
		Add<ButtonUp>("ButtonUp").Swipe = cubo;
		Add<ButtonDown>("ButtonDown").Swipe = cubo;
		Add<ButtonLeft>("ButtonLeft").Swipe = cubo;
		Add<ButtonRight>("ButtonRight").Swipe = cubo;
		Add<rotateup>("rotateup").sw = swipe;
		Add<rotatedown>("rotatedown").sw = swipe;
		Add<rotateleft>("rotateleft").sw = swipe;
		Add<rotateright>("rotateright").sw = swipe;
		var panelin = Obj("panelin", active: false);
		var panelout = Obj("panelout");
		for (int t = 1; t < 3; t++)
		{
			var b = Add<ButtonInstructions>("istruzioni" + t);
			b.typecall = t;
			b.panelin = panelin;
			b.panelout = panelout;
		}
		Add<ButtonRestart>("restart");
		var mischia = Add<MischiaCubo>("mischia");
		mischia.swe = cubo;
		mischia.timerMax = .25f;
		// The countdown 3, 2, 1 that the mask shows; the last one starts the game clock.
		var gametime = Add<gametimer>("gametime").gameObject;
		Add<UILabel>("Label-timer");
		var plane = Obj("plane");
		GameObject next = null;
		for (int i = 1; i < 4; i++)
		{
			var t = Add<timercounter>("conta" + i);
			t.nextobj = next;
			t.plane = plane;
			t.gametime = gametime;
			(next = t.gameObject).SetActive(false);
		}
		var mask = Add<maskevent>("mask");
		// next now holds conta3, the first counter of the countdown.
		mask.temp = next;
		mask.swe = mischia;
		(cubo.mask = mask.gameObject).SetActive(false);
		var start = Add<ButtonStartGame>("start");
		start.swe = mischia;
		start.swd = cubo;
		start.pin = Obj("pin", active: false);
		start.pout = Obj("pout");
		Add<libera>("libera").swipe = cubo.gameObject;
		Add<Rotationtimer>("rotazione").timerMax = 2;
		Add<gestorecamera>("camere").Cameras = Enumerable.Range(0, 3).Select(i => Obj("camera" + i, active: false)).ToArray();
		var suono = Add<makerndsound>("suono");
		suono.gameObject.AddComponent<AudioSource>();
		suono.clips = Enumerable.Range(0, 3).Select(i => new AudioClip { name = "clip" + i }).ToArray();
		suono.maxaudioclip = 3;
		suono.shootatstart = true;
		Add<MouseDrag>("drag");
		Add<mousecheck>("check");
	}
}
