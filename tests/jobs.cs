/*
 * Tests drive the example through host, by typed commands and by direct calls to pointControl and
 * matrix, and read the saved "credit", the labels, the icons' ids and sprites, and counted
 * template copies. pay bypasses the random reels: it writes a chosen grid into the icons and runs
 * the win check itself, so each payout can be pinned down.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds the example's scenes afresh; the engine's state is shared, so they run one at a time.
public class jobs {
	readonly host h = new host();

	public jobs() {
		PlayerPrefs.DeleteAll();
		h.load(0);
	}

	/// <summary>
	/// Three rows that pay nothing together; most tests swap one row to place exactly the win they
	/// check.
	/// </summary>
	static int[] none1 = { 0, 1, 2, 3, 4 }, none2 = { 5, 6, 7, 0, 1 }, none3 = { 2, 3, 4, 5, 6 };

	// Sets the grid, checks it as a finished spin does, and returns what this check paid.
	int pay(int[] row1, int[] row2, int[] row3) {
		GameObject[] rows = h.table.row1.Concat(h.table.row2).Concat(h.table.row3).ToArray();
		int[] ids = row1.Concat(row2).Concat(row3).ToArray();
		for (int i = 0; i < 15; i++) rows[i].GetComponent<icon>().id = ids[i];
		// Destroy acts at once in the stub, so frames from an earlier pay are gone before this
		// check adds its own.
		foreach (GameObject frame in GameObject.FindGameObjectsWithTag("frame")) Object.Destroy(frame);
		h.points.setCreditWin();
		h.table.checkwin();
		// "-----" is the win label when nothing was paid, as right after a spin, so it reads as 0.
		return h.points.txtWin.text == "-----" ? 0 : int.Parse(h.points.txtWin.text);
	}

	static int shown(string name) {
		return Engine.scene.Count(g => g.name == name + "(Clone)");
	}

	[Fact]
	public void spin() {
		Object.Instantiate(h.table.huicon, new Vector3(0f, 0f, 0f), Quaternion.identity);
		h.command("spin");
		Assert.Equal("-----", h.points.txtWin.text);
		Assert.Equal(90, PlayerPrefs.GetInt("credit"));
		Assert.True(h.play.audioSpink.GetComponent<AudioSource>().isPlaying);
		Assert.Empty(GameObject.FindGameObjectsWithTag("frame"));
		Assert.All(h.play.row, r => Assert.Equal("play", r.GetComponent<Animator>().lastTrigger));
		h.command("wait 1");
		Assert.Contains(h.play.icon, g => g.GetComponent<icon>().id != 0);
		Assert.All(h.play.icon, g => Assert.InRange(g.GetComponent<icon>().id, 0, 7));
		Assert.All(h.play.icon, g => Assert.Equal("symbol" + g.GetComponent<icon>().id, g.GetComponent<SpriteRenderer>().sprite.name));
		// At 2.3 s in all a new spin is taken again, unlike the refusal at 2.2 s in the next test.
		h.command("wait 1.3");
		int credit = PlayerPrefs.GetInt("credit");
		h.command("spin");
		Assert.Equal(credit - 10, PlayerPrefs.GetInt("credit"));
	}

	[Fact]
	public void spinRefusedForTooLittleCreditAndDuringASpin() {
		// 100 - 95 = 5, below the 10 a spin takes: credit stays and no reel gets its trigger.
		h.points.setCredit(-95);
		h.command("spin");
		Assert.Equal(5, PlayerPrefs.GetInt("credit"));
		Assert.Null(h.play.row[0].GetComponent<Animator>().lastTrigger);
		// 5 + 15 = 20, one spin leaves 10, and a second spin 2.2 s in is refused.
		h.points.setCredit(15);
		h.command("spin");
		h.command("wait 2.2");
		h.command("spin");
		Assert.Equal(10, PlayerPrefs.GetInt("credit"));
	}

	[Fact]
	public void paylines() {
		Assert.Equal(0, pay(none1, none2, none3));
		Assert.Equal(45, pay(new[] { 2, 2, 2, 3, 4 }, none2, none3));
		Assert.Equal(145, PlayerPrefs.GetInt("credit"));
		Assert.Equal(1, shown("line1"));
		Assert.Equal(3, shown("huicon"));
		Assert.Equal(1, shown("expointoj"));
	}

	[Fact]
	public void rightRunsOf3And4() {
		// Runs ending at the right edge pay like left ones: three 3s pay 15, four pay 40, as in
		// payoutTable for id 3.
		Assert.Equal(15, pay(new[] { 0, 1, 3, 3, 3 }, none2, none3));
		Assert.Equal(40, pay(new[] { 0, 3, 3, 3, 3 }, none2, none3));
	}

	[Fact]
	public void fiveOfAKindShowsTheBannerOnce() {
		int[] fives = { 2, 2, 2, 2, 2 };
		pay(fives, none2, fives);
		Assert.Equal(1, shown("megawin"));
		h.command("wait 5");
		Assert.Equal(0, shown("megawin"));
	}

	[Theory]
	[InlineData(2, 1, 1, 1, 1, 1)]
	[InlineData(3, 2, 2, 2, 2, 2)]
	[InlineData(4, 2, 1, 0, 1, 2)]
	[InlineData(5, 0, 1, 2, 1, 0)]
	[InlineData(6, 2, 2, 1, 2, 2)]
	[InlineData(7, 0, 0, 1, 0, 0)]
	[InlineData(8, 1, 2, 2, 2, 1)]
	[InlineData(9, 1, 0, 0, 0, 1)]
	public void fiveOfAKindPaysOnceOnLines2To9(int line, params int[] rowOfColumn) {
		int[][] rows = { new[] { 0, 1, 3, 0, 1 }, new[] { 0, 1, 3, 0, 1 }, new[] { 0, 1, 3, 0, 1 } };
		for (int c = 0; c < 5; c++) rows[rowOfColumn[c]][c] = 2;
		Assert.Equal(1200, pay(rows[0], rows[1], rows[2]));
		Assert.Equal(1, shown("line" + line));
	}

	[Theory]
	[InlineData(0, 15, 40, 200)]
	[InlineData(3, 15, 40, 200)]
	[InlineData(1, 5, 20, 100)]
	[InlineData(5, 5, 20, 100)]
	[InlineData(4, 10, 30, 150)]
	[InlineData(6, 10, 30, 150)]
	[InlineData(2, 45, 200, 1200)]
	[InlineData(7, 45, 200, 1200)]
	public void payoutTable(int id, int three, int four, int five) {
		// Modulo 8 keeps x, y and z valid symbols apart from id, e.g. id 7 gives 0, 1, 2; rows 2
		// and 3 alternate, forming no run.
		int x = (id + 1) % 8, y = (id + 2) % 8, z = (id + 3) % 8;
		int[] row2 = { x, y, x, y, x }, row3 = { y, x, y, x, y };
		Assert.Equal(three, pay(new[] { id, id, id, z, x }, row2, row3));
		Assert.Equal(four, pay(new[] { id, id, id, id, x }, row2, row3));
		Assert.Equal(five, pay(new[] { id, id, id, id, id }, row2, row3));
	}

	[Fact]
	public void credit() {
		Assert.Equal("100", h.points.txt_credit.text);
		Assert.True(PlayerPrefs.HasKey("credit"));
		PlayerPrefs.SetInt("credit", 42);
		// Reloading reads the saved credit, 42; setCredit(15) then shows 15 as the win and 57 as
		// credit.
		h.load(0);
		Assert.Equal("42", h.points.txt_credit.text);
		h.points.setCredit(15);
		Assert.Equal("15", h.points.txtWin.text);
		Assert.Equal("57", h.points.txt_credit.text);
		Assert.Equal(57, PlayerPrefs.GetInt("credit"));
	}

	[Fact]
	public void winAtZeroCreditIsPaid() {
		h.points.setCredit(-90);
		h.command("spin");
		Assert.Equal(0, PlayerPrefs.GetInt("credit"));
		Assert.Equal(45, pay(new[] { 2, 2, 2, 3, 4 }, none2, none3));
		Assert.Equal("45", h.points.txt_credit.text);
		Assert.Equal(45, PlayerPrefs.GetInt("credit"));
	}

	[Fact]
	public void countdownGrants20CreditsShownAndSaved() {
		// At 0 credit a countdown runs: one second in it shows "Time: 59", and at 60 s it adds 20,
		// enough for a spin.
		h.points.setCredit(-100);
		h.command("wait 1");
		Assert.Equal("Time: 59", h.points.TextTimeCredit.text);
		h.command("wait 59");
		Assert.Equal("+ 20 credit", h.points.TextTimeCredit.text);
		Assert.Equal("20", h.points.txt_credit.text);
		Assert.Equal(20, PlayerPrefs.GetInt("credit"));
		h.command("spin");
		Assert.Equal(10, PlayerPrefs.GetInt("credit"));
	}

	[Fact]
	public void shop() {
		PlayerPrefs.SetInt("credit", 70);
		h.command("scene shop");
		Assert.Equal("70", h.store.yorcredit.text);
		h.command("next 1");
		Assert.Equal("item1", h.store.x.sprite.name);
		h.command("buy");
		Assert.Equal(" sorry! buy fail", h.store.txSms.text);
	}

	[Fact]
	public void shopWrapsAtBothEnds() {
		h.command("scene shop");
		// From item0, +3 reaches item3, +1 past the last wraps to item0, and from item2, -3 below
		// the first also lands on item0.
		h.command("next 3");
		Assert.Equal("item3", h.store.x.sprite.name);
		h.command("next 1");
		Assert.Equal("item0", h.store.x.sprite.name);
		h.command("next 2");
		h.command("next -3");
		Assert.Equal("item0", h.store.x.sprite.name);
	}

	[Fact]
	public void menuButtons() {
		// The link is only reported; sceneid 1 builds the shop, "scene game" drops it again, and
		// exit stops the command loop.
		Assert.StartsWith("opened link https://example.org", h.command("link https://example.org"));
		Assert.StartsWith("loaded scene shop", h.command("sceneid 1"));
		Assert.NotNull(h.store);
		Assert.StartsWith("loaded scene game", h.command("scene game"));
		Assert.Null(h.store);
		Assert.Contains("quit", h.command("exit"));
		Assert.False(h.running);
	}
}
