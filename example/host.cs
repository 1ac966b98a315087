// The start: plays the Unity engine's part for the scripts in src/, since Unity cannot run here.
// It builds the scenes' objects in code, as the scene files would hold them, with blank placeholder
// sprites for the art, moves the clock, and turns typed commands into the button presses.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class host {
	/// <summary>
	/// The index is the scene number: load builds the game for 0 and the shop otherwise, and answer
	/// looks scene names up here, e.g. "shop" gives 1.
	/// </summary>
	public static readonly string[] scenes = { "game", "shop" };
	public playgame play;
	public matrix table;
	public pointControl points;
	public shop store;
	public open menu;
	public bool running = true;

	/// <summary>
	/// Reads commands until input ends or an exit command clears running; each reply is printed
	/// after its command has run.
	/// </summary>
	static void Main() {
		host h = new host();
		h.load(0);
		Console.WriteLine(h.show());
		string line;
		while (h.running && (line = Console.ReadLine()) != null)
			Console.WriteLine(h.command(line));
	}

	// The old scene's objects go, the new one's are built, and their Start runs.
	public void load(int index) {
		// Clearing drops the old objects, invokes and coroutines; nulling the fields lets command
		// skip the absent scene's buttons and lets show tell the scenes apart by store.
		Engine.Clear();
		play = null; table = null; points = null; store = null;
		if (index == 0) game(); else shopping();
		// A frame with no time passing, so the new scripts' Start runs before the first command is
		// read.
		Engine.Advance(0f);
	}

	void game() {
		GameObject main = new GameObject("game");
		play = main.AddComponent<playgame>();
		table = main.AddComponent<matrix>();
		points = main.AddComponent<pointControl>();
		Sprite[] symbols = sprites("symbol", 8);
		play.icon = new GameObject[15];
		for (int i = 0; i < 15; i++) {
			play.icon[i] = new GameObject("icon" + i);
			// Icon i sits at column i % 5 and row i / 5, with rows going down, e.g. icon 7 at (2,
			// -1).
			play.icon[i].transform.position = new Vector3(i % 5, -(i / 5), 0f);
			play.icon[i].AddComponent<SpriteRenderer>().sprite = symbols[0];
			// Every icon starts on symbol0 and holds all eight sprites, so seticon can pick one by
			// id.
			play.icon[i].AddComponent<icon>().sprites = symbols;
		}
		table.row1 = play.icon.Take(5).ToArray();
		table.row2 = play.icon.Skip(5).Take(5).ToArray();
		table.row3 = play.icon.Skip(10).ToArray();
		play.row = new GameObject[5];
		for (int i = 0; i < 5; i++) {
			play.row[i] = new GameObject("reel" + i);
			play.row[i].AddComponent<Animator>();
		}
		play.audioSpink = new GameObject("audioSpink");
		play.audioSpink.AddComponent<AudioSource>();
		play.credit_bet = 10;
		// numActive[n - 1] holds the template for line n; templates are not in the scene, so only
		// their copies count as shown.
		table.numActive = Enumerable.Range(1, 9).Select(n => Engine.Prefab("line" + n, "Untagged")).ToArray();
		table.huicon = Engine.Prefab("huicon", "frame");
		table.huicon1 = Engine.Prefab("huicon1", "frame");
		table.megawin = Engine.Prefab("megawin", "Untagged");
		table.expointoj = Engine.Prefab("expointoj", "Untagged");
		points.txt_credit = text("txt_credit");
		points.txtWin = text("txtWin");
		points.TextTimeCredit = text("TextTimeCredit");
		menu = new GameObject("menu").AddComponent<open>();
	}

	void shopping() {
		GameObject main = new GameObject("shop");
		store = main.AddComponent<shop>();
		store.slotbuy = sprites("item", 4);
		store.x = new GameObject("item").AddComponent<Image>();
		store.x.sprite = store.slotbuy[0];
		store.yorcredit = text("yorcredit");
		store.txSms = text("txSms");
		menu = new GameObject("menu").AddComponent<open>();
	}

	static Text text(string name) {
		Text t = new GameObject(name).AddComponent<Text>();
		t.text = "";
		return t;
	}

	/// <summary>
	/// Each sprite is named by its index, e.g. "symbol3", which is how the shop view and the tests
	/// see what is displayed.
	/// </summary>
	static Sprite[] sprites(string name, int count) {
		return Enumerable.Range(0, count).Select(i => new Sprite { name = name + i }).ToArray();
	}

	// One typed line: the button press that the scene's UI would send, then what the player sees.
	public string command(string line) {
		// Only the first space splits; a missing argument is "", which the number parsers reject
		// with a FormatException.
		string[] word = line.Trim().Split(' ', 2);
		string arg = word.Length > 1 ? word[1].Trim() : "";
		try {
			switch (word[0]) {
			// The ?. makes a button of the other scene do nothing, while the reply still shows the
			// current scene.
			case "spin": play?.playbtn(); break;
			case "wait": Engine.Advance(float.Parse(arg, CultureInfo.InvariantCulture)); break;
			case "next": store?.btnnext(int.Parse(arg)); break;
			case "buy": store?.buy(); break;
			case "link": menu.openlink(arg); break;
			case "scene": menu.openScene(arg); break;
			case "sceneid": menu.openSceneId(int.Parse(arg)); break;
			case "exit": menu.exitgae(); break;
			default: return "commands: spin, wait N, next N, buy, link URL, scene NAME, sceneid N, exit";
			}
		} catch (FormatException) {
			return word[0] + " takes a number";
		}
		// answer goes first because it may load another scene, which show must then describe.
		return answer() + show();
	}

	// Acts on what the scripts asked of Application.
	string answer() {
		string said = "";
		if (Application.openedURL != null) said += "opened link " + Application.openedURL + "\n";
		if (Application.levelName != null || Application.levelIndex != null) {
			// A scene index wins over a name; an unknown name gives -1 from IndexOf and so "no
			// such scene".
			int index = Application.levelIndex ?? Array.IndexOf(scenes, Application.levelName);
			bool known = index >= 0 && index < scenes.Length;
			if (known) load(index);
			said += known ? "loaded scene " + scenes[index] + "\n" : "no such scene\n";
		}
		if (Application.quitting) {
			running = false;
			said += "quit\n";
		}
		Application.openedURL = null;
		Application.levelName = null;
		Application.levelIndex = null;
		Application.quitting = false;
		return said;
	}

	public string show() {
		if (store != null)
			return "[shop] credit " + store.yorcredit.text + " | item " + store.x.sprite.name + " | " + store.txSms.text;
		// Row r is icons 5r to 5r + 4, printed as their ids.
		string grid = string.Join("\n", Enumerable.Range(0, 3).Select(r =>
			string.Join(" ", play.icon.Skip(5 * r).Take(5).Select(g => g.GetComponent<icon>().id))));
		// Counts the copies Instantiate made, grouped by template name, e.g. "huicon x3".
		string shown = string.Join(", ", Engine.scene.Where(g => g.name.EndsWith("(Clone)"))
			.GroupBy(g => g.name.Replace("(Clone)", "")).Select(g => g.Key + " x" + g.Count()));
		// now counts milliseconds, so 2300 prints as 2.3s.
		return "[game] time " + Engine.now / 1000.0 + "s\n" + grid + "\ncredit " + points.txt_credit.text
			+ " | win " + points.txtWin.text + " | " + points.TextTimeCredit.text + (shown == "" ? "" : "\nshown: " + shown);
	}
}
