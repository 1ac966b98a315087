/*
 * Scores a grid of three rows by five cells after a spin by testing nine fixed paylines for runs
 * of equal icon ids. checkwin resets two per-pass flags and then calls the nine line checkers in
 * order. Each checker tests one run anchored at cell 0 and one anchored at cell 4, spawns marker
 * prefabs over the matching cells, and calls Win with the icon id and run length. Win turns that
 * pair into a credit amount for the pointControl on the same GameObject, and spawns a payout
 * effect: at once for the first payout of a pass, and after a one-second coroutine delay for later
 * ones. A five-of-a-kind also shows a banner, at most once per pass.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Each row array must hold five cells, and each cell must carry an icon component with an integer
/// id. checkwin reads those ids as they stand, so it has to run only after every cell holds its
/// final symbol for the spin. The markers it spawns are placed at each cell's transform position at
/// that moment.
/// </summary>
public class matrix : MonoBehaviour {
	/// <summary>
	/// Cells are indexed 0 to 4. Each of the nine paylines takes exactly one cell per index, drawn
	/// from row1, row2 or row3, so every line is five cells long.
	/// </summary>
	public GameObject[] row1;
	public GameObject[] row2;
	public GameObject[] row3;
	/// <summary>
	/// Holds one indicator prefab per payline, indexed by line number minus one: checkLine1 uses
	/// element 0 and checkLine9 uses element 8, so the array needs at least nine entries. Each
	/// indicator is spawned at the world origin.
	/// </summary>
	public GameObject[] numActive;
	public GameObject huicon;
	/// <summary>
	/// Marker used on the three straight rows for four- and five-cell runs, so those longer runs
	/// look different from three-cell runs there.
	/// </summary>
	public GameObject huicon1;
	/// <summary>
	/// Banner spawned at the world origin for a five-of-a-kind. It is destroyed five seconds after
	/// it spawns.
	/// </summary>
	public GameObject megawin;
	/// <summary>
	/// Payout effect spawned by Win and by delayedEffect, and destroyed three seconds after each
	/// spawn.
	/// </summary>
	public GameObject expointoj;
	/// <summary>
	/// Reset to true by checkwin, then cleared by the first five-of-a-kind. Because of that, only
	/// one banner appears per pass even if several lines hit five.
	/// </summary>
	bool ismegawin;
	/// <summary>
	/// True until the first Win call of a pass. While true, the payout effect appears at once at
	/// row2[2]; once it is false, later payouts go through the delayed coroutine.
	/// </summary>
	bool iswinmini;
	// Run function when the system check wim
	public void checkwin(){
		// Both flags must be set before any line is checked, because the checkers clear them
		// during the pass. Without this reset, a pass after the first would never show the banner
		// or the immediate effect.
		ismegawin = true;
		iswinmini = true;
		// cheking row
		checkLine1();
		// Lines run in a fixed order from 1 to 9. A return inside a checker leaves only that
		// checker, so all nine lines are always evaluated. The order decides which payout gets the
		// immediate effect and which five-of-a-kind line shows the banner.
		checkLine2();
		checkLine3();
		checkLine4();
		checkLine5();
		checkLine6();
		checkLine7();
		checkLine8();
		checkLine9();
	}
	// check row 1
	void checkLine1(){
		// Run anchored at cell 0: cells 0, 1 and 2 must share an id before anything pays. Cells 3
		// and 4 then decide whether the run is three, four or five long.
		if (row1[0].GetComponent<icon>().id == row1[1].GetComponent<icon>().id && row1[0].GetComponent<icon>().id == row1[2].GetComponent<icon>().id) {
			// The line indicator is spawned at the world origin once for each anchored match. Both
			// checks succeed only on five of a kind, which returns first, so it is spawned once.
			GameObject auss1 = Instantiate(numActive[0],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			// If cell 3 differs, the run is exactly three and the else branch pays v = 3. Example:
			// ids [2,2,2,5,2] give Win(2,3), which is setCredit(45), plus huicon over cells 0 to
			// 2. The check from cell 4 then fails, because 2 != 5.
			if (row1[0].GetComponent<icon>().id == row1[3].GetComponent<icon>().id) {
				if (row1 [0].GetComponent<icon>().id == row1 [4].GetComponent<icon>().id) {
					// Five of a kind pays the top tier for its id; id 2, for example, reaches
					// setCredit(1200).
					Win (row1 [0].GetComponent<icon>().id,5);
					// Only the first five-of-a-kind of this pass spawns the banner. The payout
					// above is made for every such line regardless.
					if(ismegawin){
						GameObject mw = Instantiate (megawin, new Vector3 (0f, 0f, 0f), Quaternion.identity) as GameObject;
						Destroy (mw, 5f);
						ismegawin = false;
					}
					//sile
					GameObject hc11 = Instantiate (huicon1, row1 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc12 = Instantiate (huicon1, row1 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc13 = Instantiate (huicon1, row1 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc14 = Instantiate (huicon1, row1 [3].transform.position, Quaternion.identity) as GameObject;
					GameObject hc15 = Instantiate (huicon1, row1 [4].transform.position, Quaternion.identity) as GameObject;
					return;
				} else {
					// This is four of a kind from cell 0, so cell 4 differs from cell 3. The check
					// anchored at cell 4 therefore fails, and the run is paid only once.
					Win (row1 [0].GetComponent<icon>().id,4);
					GameObject hc11 = Instantiate (huicon1, row1 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc14 = Instantiate (huicon1, row1 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc15 = Instantiate (huicon1, row1 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc16 = Instantiate (huicon1, row1 [3].transform.position, Quaternion.identity) as GameObject;


				
				}


			} else {
				//code if win mini
				Win (row1[0].GetComponent<icon>().id,3);
				// Three-cell run from cell 0. Cell 3 differs from cell 2 here, so the check from
				// cell 4 cannot match this same group.
				GameObject hc17 = Instantiate (huicon, row1 [0].transform.position, Quaternion.identity) as GameObject;
				GameObject hc18 = Instantiate (huicon, row1 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc19 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;

			}

		}
		// alway made b check
		if (row1[4].GetComponent<icon>().id == row1[3].GetComponent<icon>().id && row1[4].GetComponent<icon>().id == row1[2].GetComponent<icon>().id) {
			GameObject aus2 = Instantiate(numActive[0],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			// This check mirrors the one above: cells 4, 3 and 2 must match, and cell 1 extends
			// the run to four. Cell 0 is never tested here, because a match there would be a
			// five-of-a-kind, which has already returned. Example: ids [5,1,3,3,3] fail the first
			// check and here give Win(3,3), which is setCredit(15), plus huicon over cells 2 to 4.
			if (row1 [4].GetComponent<icon>().id == row1 [1].GetComponent<icon>().id) {
				Win (row1 [4].GetComponent<icon>().id,4);
				GameObject hc11 = Instantiate (huicon1, row1 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc12 = Instantiate (huicon1, row1 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc13 = Instantiate (huicon1, row1 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc14 = Instantiate (huicon1, row1 [4].transform.position, Quaternion.identity) as GameObject;
			} else {
				// A three-cell run ending at cell 4 marks cells 2 to 4; cell 1 differs, so the run
				// counts as three.
				Win (row1 [4].GetComponent<icon>().id,3);
				GameObject hc15 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc16 = Instantiate (huicon, row1 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc17 = Instantiate (huicon, row1 [4].transform.position, Quaternion.identity) as GameObject;
                  
			}
		}
	}
	// Check row 2
	void checkLine2(){
		// Row 2 uses the same two anchored checks as row 1, with indicator numActive[1] and
		// huicon1 for runs of four or five.
		if (row2[0].GetComponent<icon>().id == row2[1].GetComponent<icon>().id && row2[0].GetComponent<icon>().id == row2[2].GetComponent<icon>().id) {
			GameObject auss1 = Instantiate(numActive[1],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row2[0].GetComponent<icon>().id == row2[3].GetComponent<icon>().id) {
				if (row2 [0].GetComponent<icon>().id == row2 [4].GetComponent<icon>().id) {
					Win (row2 [0].GetComponent<icon>().id,5);
					if(ismegawin){
						GameObject mw = Instantiate (megawin, new Vector3 (0f, 0f, 0f), Quaternion.identity) as GameObject;
						Destroy (mw, 5f);
						ismegawin = false;
					}
					//sile
					GameObject hc21 = Instantiate (huicon1, row2 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc22 = Instantiate (huicon1, row2 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc23 = Instantiate (huicon1, row2 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc24 = Instantiate (huicon1, row2 [3].transform.position, Quaternion.identity) as GameObject;
					GameObject hc25 = Instantiate (huicon1, row2 [4].transform.position, Quaternion.identity) as GameObject;
					// Ending the checker here keeps the check anchored at cell 4 from paying this
					// full row a second time as a four.
					return;
				} else {
					Win (row2 [0].GetComponent<icon>().id,4);
					GameObject hc21 = Instantiate (huicon1, row2 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc22 = Instantiate (huicon1, row2 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc23 = Instantiate (huicon1, row2 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc24 = Instantiate (huicon1, row2 [3].transform.position, Quaternion.identity) as GameObject;
				}
			} else {
				//code if win mini
				Win (row2[0].GetComponent<icon>().id,3);
				GameObject hc21 = Instantiate (huicon, row2 [0].transform.position, Quaternion.identity) as GameObject;
				GameObject hc22 = Instantiate (huicon, row2 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc23 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;

			}

		}
		// Mirror check from cell 4 along row2. It runs only when the check from cell 0 did not
		// match, or matched without overlapping these cells.
		if (row2[4].GetComponent<icon>().id == row2[3].GetComponent<icon>().id && row2[4].GetComponent<icon>().id == row2[2].GetComponent<icon>().id) {
			GameObject aus2 = Instantiate(numActive[1],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row2 [4].GetComponent<icon>().id == row2 [1].GetComponent<icon>().id) {
				Win (row2 [4].GetComponent<icon>().id,4);
				GameObject hc21 = Instantiate (huicon1, row2 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc24 = Instantiate (huicon1, row2 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc25 = Instantiate (huicon1, row2 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc26 = Instantiate (huicon1, row2 [4].transform.position, Quaternion.identity) as GameObject;
			} else {
				Win (row2 [4].GetComponent<icon>().id,3);
				GameObject hc21 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc22 = Instantiate (huicon, row2 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc23 = Instantiate (huicon, row2 [4].transform.position, Quaternion.identity) as GameObject;
                  
			}
		}
	}
	// Check row 3
	void checkLine3(){
		// Row 3 repeats the same scheme with indicator numActive[2].
		if (row3[0].GetComponent<icon>().id == row3[1].GetComponent<icon>().id && row3[0].GetComponent<icon>().id == row3[2].GetComponent<icon>().id) {
			GameObject aus1 = Instantiate(numActive[2],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row3[0].GetComponent<icon>().id == row3[3].GetComponent<icon>().id) {
				if (row3 [0].GetComponent<icon>().id == row3 [4].GetComponent<icon>().id) {
					Win (row3 [0].GetComponent<icon>().id,5);
					if(ismegawin){
						GameObject mw = Instantiate (megawin, new Vector3 (0f, 0f, 0f), Quaternion.identity) as GameObject;
						Destroy (mw, 5f);
						ismegawin = false;
					}
					//sile
					GameObject hc31 = Instantiate (huicon1, row3 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc32 = Instantiate (huicon1, row3 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc33 = Instantiate (huicon1, row3 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc34 = Instantiate (huicon1, row3 [3].transform.position, Quaternion.identity) as GameObject;
					GameObject hc35 = Instantiate (huicon1, row3 [4].transform.position, Quaternion.identity) as GameObject;
					// Returning after a five skips the mirror check below, which would otherwise
					// pay Win(id,4) on the same cells.
					return;
				} else {
					Win (row3 [0].GetComponent<icon>().id,4);
					GameObject hc31 = Instantiate (huicon1, row3 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc32 = Instantiate (huicon1, row3 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc33 = Instantiate (huicon1, row3 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc34 = Instantiate (huicon1, row3 [3].transform.position, Quaternion.identity) as GameObject;
				}
			} else {
				//code if win mini
				Win (row3[0].GetComponent<icon>().id,3);
				GameObject hc31 = Instantiate (huicon, row3 [0].transform.position, Quaternion.identity) as GameObject;
				GameObject hc32 = Instantiate (huicon, row3 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc33 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;

			}

		}
		// Mirror check along row3 from cell 4. Example: ids [0,6,6,6,6] give Win(6,4), which is
		// setCredit(30), plus huicon1 over cells 1 to 4.
		if (row3[4].GetComponent<icon>().id == row3[3].GetComponent<icon>().id && row3[4].GetComponent<icon>().id == row3[2].GetComponent<icon>().id) {
			GameObject aus2 = Instantiate(numActive[2],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row3 [4].GetComponent<icon>().id == row3 [1].GetComponent<icon>().id) {
				Win (row3 [4].GetComponent<icon>().id,4);
				GameObject hc31 = Instantiate (huicon1, row3 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc32 = Instantiate (huicon1, row3 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc33 = Instantiate (huicon1, row3 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc34 = Instantiate (huicon1, row3 [4].transform.position, Quaternion.identity) as GameObject;
			} else {
				Win (row3 [4].GetComponent<icon>().id,3);
				GameObject hc31 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc32 = Instantiate (huicon, row3 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc33 = Instantiate (huicon, row3 [4].transform.position, Quaternion.identity) as GameObject;
                  
			}
		}
	}
	// Check row 4
	void checkLine4(){
		if (row3[0].GetComponent<icon>().id == row2[1].GetComponent<icon>().id && row3[0].GetComponent<icon>().id == row1[2].GetComponent<icon>().id) {
			GameObject aus1 = Instantiate(numActive[3],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row3[0].GetComponent<icon>().id == row2[3].GetComponent<icon>().id) {
				// The five-cell test ends at row3[4], the last cell of this V, and runs only after
				// row2[3] has matched. Example: ids 6,6,6,6,1 along the line give Win(6,4), which
				// is setCredit(30). The mirror check then fails, since 1 != 6.
				if (row3 [0].GetComponent<icon>().id == row3 [4].GetComponent<icon>().id) {
					Win (row3 [0].GetComponent<icon>().id,5);
					if(ismegawin){
						GameObject mw = Instantiate (megawin, new Vector3 (0f, 0f, 0f), Quaternion.identity) as GameObject;
						Destroy (mw, 5f);
						ismegawin = false;
					}
					//sile
					GameObject hc31 = Instantiate (huicon, row3 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc32 = Instantiate (huicon, row2 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc33 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc34 = Instantiate (huicon, row2 [3].transform.position, Quaternion.identity) as GameObject;
					GameObject hc35 = Instantiate (huicon, row3 [4].transform.position, Quaternion.identity) as GameObject;
					return;
				} else {
					Win (row3 [0].GetComponent<icon>().id,4);
					GameObject hc31 = Instantiate (huicon, row3 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc32 = Instantiate (huicon, row2 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc33 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc34 = Instantiate (huicon, row2 [3].transform.position, Quaternion.identity) as GameObject;
				}
			} else {
				//code if win mini
				Win (row3[0].GetComponent<icon>().id,3);
				GameObject hc31 = Instantiate (huicon, row3 [0].transform.position, Quaternion.identity) as GameObject;
				GameObject hc32 = Instantiate (huicon, row2 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc33 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;

			}

		}
		// Mirror check on the same V from row3[4]: row2[3] and row1[2] must match, and row2[1]
		// makes it four.
		if (row3[4].GetComponent<icon>().id == row2[3].GetComponent<icon>().id && row3[4].GetComponent<icon>().id == row1[2].GetComponent<icon>().id) {
			GameObject aus2 = Instantiate(numActive[3],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row3 [4].GetComponent<icon>().id == row2 [1].GetComponent<icon>().id) {
				Win (row3 [4].GetComponent<icon>().id,4);
				GameObject hc31 = Instantiate (huicon, row2 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc32 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc33 = Instantiate (huicon, row2 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc34 = Instantiate (huicon, row3 [4].transform.position, Quaternion.identity) as GameObject;
			} else {
				Win (row3 [4].GetComponent<icon>().id,3);
				GameObject hc31 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc32 = Instantiate (huicon, row2 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc33 = Instantiate (huicon, row3 [4].transform.position, Quaternion.identity) as GameObject;
                  
			}
		}
	}
	// Check row 5
	void checkLine5(){
		if (row1[0].GetComponent<icon>().id == row2[1].GetComponent<icon>().id && row1[0].GetComponent<icon>().id == row3[2].GetComponent<icon>().id) {
			GameObject aus1 = Instantiate(numActive[4],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row1[0].GetComponent<icon>().id == row2[3].GetComponent<icon>().id) {
				// The five-cell test closes on row1[4], after row2[3] has already matched.
				if (row1 [0].GetComponent<icon>().id == row1 [4].GetComponent<icon>().id) {
					Win (row1 [0].GetComponent<icon>().id,5);
					if(ismegawin){
						GameObject mw = Instantiate (megawin, new Vector3 (0f, 0f, 0f), Quaternion.identity) as GameObject;
						Destroy (mw, 5f);
						ismegawin = false;
					}
					//sile
					GameObject hc11 = Instantiate (huicon, row1 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc21 = Instantiate (huicon, row2 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc31 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc24 = Instantiate (huicon, row2 [3].transform.position, Quaternion.identity) as GameObject;
					GameObject hc14 = Instantiate (huicon, row1 [4].transform.position, Quaternion.identity) as GameObject;
					return;
				} else {
					Win (row1 [0].GetComponent<icon>().id,4);
					GameObject hc11 = Instantiate (huicon, row1 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc21 = Instantiate (huicon, row2 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc31 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc24 = Instantiate (huicon, row2 [3].transform.position, Quaternion.identity) as GameObject;
				}
			} else {
				//code if win mini
				Win (row1[0].GetComponent<icon>().id,3);
				GameObject hc11 = Instantiate (huicon, row1 [0].transform.position, Quaternion.identity) as GameObject;
				GameObject hc21 = Instantiate (huicon, row2 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc31 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;

			}

		}
		// Mirror check from row1[4] down through row2[3] to row3[2]. row2[1] extends the run to
		// four.
		if (row1[4].GetComponent<icon>().id == row2[3].GetComponent<icon>().id && row1[4].GetComponent<icon>().id == row3[2].GetComponent<icon>().id) {
			GameObject aus2 = Instantiate(numActive[4],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row1 [4].GetComponent<icon>().id == row2 [1].GetComponent<icon>().id) {
				Win (row1[4].GetComponent<icon>().id,4);
				GameObject hc21 = Instantiate (huicon, row2 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc31 = Instantiate (huicon,row3 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc24 = Instantiate (huicon, row2 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc14 = Instantiate (huicon, row1 [4].transform.position, Quaternion.identity) as GameObject;
			} else {
				Win (row1[4].GetComponent<icon>().id,3);
				GameObject hc31 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc24 = Instantiate (huicon, row2 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc14 = Instantiate (huicon, row1 [4].transform.position, Quaternion.identity) as GameObject;
                  
			}
		}
	}
	// Check row 6
	void checkLine6(){
		if (row3[0].GetComponent<icon>().id == row3[1].GetComponent<icon>().id && row3[0].GetComponent<icon>().id == row2[2].GetComponent<icon>().id) {
			GameObject aus1 = Instantiate(numActive[5],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row3[0].GetComponent<icon>().id == row3[3].GetComponent<icon>().id) {
				if (row3 [0].GetComponent<icon>().id == row3 [4].GetComponent<icon>().id) {
					Win (row3 [0].GetComponent<icon>().id,5);
					if(ismegawin){
						GameObject mw = Instantiate (megawin, new Vector3 (0f, 0f, 0f), Quaternion.identity) as GameObject;
						Destroy (mw, 5f);
						ismegawin = false;
					}
					//sile
					GameObject hc31 = Instantiate (huicon, row3 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc32 = Instantiate (huicon, row3 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc23 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc34 = Instantiate (huicon, row3 [3].transform.position, Quaternion.identity) as GameObject;
					GameObject hc35 = Instantiate (huicon, row3 [4].transform.position, Quaternion.identity) as GameObject;
					return;
				} else {
					Win (row3 [0].GetComponent<icon>().id,4);
					GameObject hc31 = Instantiate (huicon, row3 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc32 = Instantiate (huicon, row3 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc23 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc34 = Instantiate (huicon, row3 [3].transform.position, Quaternion.identity) as GameObject;
				}
			} else {
				//code if win mini
				Win (row3[0].GetComponent<icon>().id,3);
				GameObject hc31 = Instantiate (huicon, row3 [0].transform.position, Quaternion.identity) as GameObject;
				GameObject hc32 = Instantiate (huicon, row3 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc23 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;

			}

		}
		// Mirror check from row3[4]. It matches when row3[3] and row2[2] share its id, and row3[1]
		// makes the run four.
		if (row3[4].GetComponent<icon>().id == row3[3].GetComponent<icon>().id && row3[4].GetComponent<icon>().id == row2[2].GetComponent<icon>().id) {
			GameObject aus2 = Instantiate(numActive[5],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row3 [4].GetComponent<icon>().id == row3 [1].GetComponent<icon>().id) {
				Win (row3 [4].GetComponent<icon>().id,4);
				GameObject hc31 = Instantiate (huicon, row3 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc23 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc34 = Instantiate (huicon, row3 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc35 = Instantiate (huicon, row3 [4].transform.position, Quaternion.identity) as GameObject;
			} else {
				Win (row3 [4].GetComponent<icon>().id,3);
				GameObject hc31 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc32 = Instantiate (huicon, row3 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc33 = Instantiate (huicon, row3 [4].transform.position, Quaternion.identity) as GameObject;
                  
			}
		}
	}
	// Check row 7
	void checkLine7(){
		if (row1[0].GetComponent<icon>().id == row1[1].GetComponent<icon>().id && row1[0].GetComponent<icon>().id == row2[2].GetComponent<icon>().id) {
			GameObject aus1 = Instantiate(numActive[6],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row1[0].GetComponent<icon>().id == row1[3].GetComponent<icon>().id) {
				if (row1 [0].GetComponent<icon>().id == row1 [4].GetComponent<icon>().id) {
					Win (row1 [0].GetComponent<icon>().id,5);
					if(ismegawin){
						GameObject mw = Instantiate (megawin, new Vector3 (0f, 0f, 0f), Quaternion.identity) as GameObject;
						Destroy (mw, 5f);
						ismegawin = false;
					}
					//sile
					GameObject hc11 = Instantiate (huicon, row1 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc12 = Instantiate (huicon, row1 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc23 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc14 = Instantiate (huicon, row1 [3].transform.position, Quaternion.identity) as GameObject;
					GameObject hc15 = Instantiate (huicon, row1 [4].transform.position, Quaternion.identity) as GameObject;
					return;
				} else {
					Win (row1 [0].GetComponent<icon>().id,4);
					GameObject hc11 = Instantiate (huicon, row1 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc12 = Instantiate (huicon, row1 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc23 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc14 = Instantiate (huicon, row1 [3].transform.position, Quaternion.identity) as GameObject;
				}
			} else {
				//code if win mini
				Win (row1[0].GetComponent<icon>().id,3);
				GameObject hc11 = Instantiate (huicon, row1 [0].transform.position, Quaternion.identity) as GameObject;
				GameObject hc12 = Instantiate (huicon, row1 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc23 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;

			}

		}
		// Mirror check from row1[4] through row1[3] and row2[2]; row1[1] extends it to four.
		if (row1[4].GetComponent<icon>().id == row1[3].GetComponent<icon>().id && row1[4].GetComponent<icon>().id == row2[2].GetComponent<icon>().id) {
			GameObject aus2 = Instantiate(numActive[6],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row1 [4].GetComponent<icon>().id == row1 [1].GetComponent<icon>().id) {
				Win (row1 [4].GetComponent<icon>().id,4);
				GameObject hc12 = Instantiate (huicon, row1 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc23 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc14 = Instantiate (huicon, row1 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc15 = Instantiate (huicon, row1 [4].transform.position, Quaternion.identity) as GameObject;
			} else {
				Win (row1 [4].GetComponent<icon>().id,3);
				GameObject hc23 = Instantiate (huicon, row2 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc14 = Instantiate (huicon, row1 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc15 = Instantiate (huicon, row1 [4].transform.position, Quaternion.identity) as GameObject;
                  
			}
		}
	}
	// Check row 8
	void checkLine8(){
		if (row2[0].GetComponent<icon>().id == row3[1].GetComponent<icon>().id && row2[0].GetComponent<icon>().id == row3[2].GetComponent<icon>().id) {
			GameObject aus1 = Instantiate(numActive[7],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row2[0].GetComponent<icon>().id == row3[3].GetComponent<icon>().id) {
				if (row2 [0].GetComponent<icon>().id == row2 [4].GetComponent<icon>().id) {
					Win (row2 [0].GetComponent<icon>().id,5);
					if(ismegawin){
						GameObject mw = Instantiate (megawin, new Vector3 (0f, 0f, 0f), Quaternion.identity) as GameObject;
						Destroy (mw, 5f);
						ismegawin = false;
					}
					//sile
					GameObject hc21 = Instantiate (huicon, row2 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc32 = Instantiate (huicon, row3 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc33 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc34 = Instantiate (huicon, row3 [3].transform.position, Quaternion.identity) as GameObject;
					GameObject hc25 = Instantiate (huicon, row2 [4].transform.position, Quaternion.identity) as GameObject;
					return;
				} else {
					Win (row2 [0].GetComponent<icon>().id,4);
					GameObject hc21 = Instantiate (huicon, row2 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc32 = Instantiate (huicon, row3 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc33 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc34 = Instantiate (huicon, row3 [3].transform.position, Quaternion.identity) as GameObject;
				}
			} else {
				//code if win mini
				Win (row2[0].GetComponent<icon>().id,3);
				GameObject hc21 = Instantiate (huicon, row2 [0].transform.position, Quaternion.identity) as GameObject;
				GameObject hc32 = Instantiate (huicon, row3 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc33 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;

			}

		}
		// Mirror check from row2[4] through row3[3] and row3[2]; row3[1] makes it four.
		if (row2[4].GetComponent<icon>().id == row3[3].GetComponent<icon>().id && row2[4].GetComponent<icon>().id == row3[2].GetComponent<icon>().id) {
			GameObject aus2 = Instantiate(numActive[7],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row2 [4].GetComponent<icon>().id == row3 [1].GetComponent<icon>().id) {
				Win (row2 [4].GetComponent<icon>().id,4);
				GameObject hc32 = Instantiate (huicon, row3 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc33 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc34 = Instantiate (huicon, row3 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc25 = Instantiate (huicon, row2 [4].transform.position, Quaternion.identity) as GameObject;
			} else {
				Win (row2 [4].GetComponent<icon>().id,3);
				GameObject hc33 = Instantiate (huicon, row3 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc34 = Instantiate (huicon, row3 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc25 = Instantiate (huicon, row2 [4].transform.position, Quaternion.identity) as GameObject;
                  
			}
		}
	}
	// Check row 9
	void checkLine9(){
		if (row2[0].GetComponent<icon>().id == row1[1].GetComponent<icon>().id && row2[0].GetComponent<icon>().id == row1[2].GetComponent<icon>().id) {
			GameObject aus1 = Instantiate(numActive[8],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row2[0].GetComponent<icon>().id == row1[3].GetComponent<icon>().id) {
				// The five-cell test compares the two row2 end cells after all three row1 cells
				// have matched.
				if (row2 [0].GetComponent<icon>().id == row2 [4].GetComponent<icon>().id) {
					Win (row2 [0].GetComponent<icon>().id,5);
					if(ismegawin){
						GameObject mw = Instantiate (megawin, new Vector3 (0f, 0f, 0f), Quaternion.identity) as GameObject;
						Destroy (mw, 5f);
						ismegawin = false;
					}
					//sile
					GameObject hc21 = Instantiate (huicon, row2 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc12 = Instantiate (huicon, row1 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc13 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc14 = Instantiate (huicon, row1 [3].transform.position, Quaternion.identity) as GameObject;
					GameObject hc25 = Instantiate (huicon, row2 [4].transform.position, Quaternion.identity) as GameObject;
					return;
				} else {
					Win (row2 [0].GetComponent<icon>().id,4);
					GameObject hc21 = Instantiate (huicon, row2 [0].transform.position, Quaternion.identity) as GameObject;
					GameObject hc12 = Instantiate (huicon, row1 [1].transform.position, Quaternion.identity) as GameObject;
					GameObject hc13 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;
					GameObject hc14 = Instantiate (huicon, row1 [3].transform.position, Quaternion.identity) as GameObject;
				}
			} else {
				//code if win mini
				Win (row2[0].GetComponent<icon>().id,3);
				GameObject hc21 = Instantiate (huicon, row2 [0].transform.position, Quaternion.identity) as GameObject;
				GameObject hc12 = Instantiate (huicon, row1 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc13 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;

			}

		}
		// Mirror check from row2[4] through row1[3] and row1[2]; row1[1] extends it to four.
		if (row2[4].GetComponent<icon>().id == row1[3].GetComponent<icon>().id && row2[4].GetComponent<icon>().id == row1[2].GetComponent<icon>().id) {
			GameObject aus2 = Instantiate(numActive[8],new Vector3(0f,0f,0f), Quaternion.identity) as GameObject;
			if (row2 [4].GetComponent<icon>().id == row1 [1].GetComponent<icon>().id) {
				Win (row2 [4].GetComponent<icon>().id,4);
				GameObject hc12 = Instantiate (huicon, row1 [1].transform.position, Quaternion.identity) as GameObject;
				GameObject hc13 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc14 = Instantiate (huicon, row1 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc25 = Instantiate (huicon, row2 [4].transform.position, Quaternion.identity) as GameObject;
			} else {
				Win (row2 [4].GetComponent<icon>().id,3);
				GameObject hc13 = Instantiate (huicon, row1 [2].transform.position, Quaternion.identity) as GameObject;
				GameObject hc14 = Instantiate (huicon, row1 [3].transform.position, Quaternion.identity) as GameObject;
				GameObject hc25 = Instantiate (huicon, row2 [4].transform.position, Quaternion.identity) as GameObject;
                  
			}
		}
	}
	// Icon mini
	void Win(int id, int v){
		// The first payout of a pass spawns its effect at once and clears the flag. Every later
		// payout in the same pass goes to delayedEffect instead.
		if (iswinmini) {
			GameObject expoint = Instantiate (expointoj, row2 [2].transform.position, Quaternion.identity) as GameObject;
			Destroy(expoint,3f);
			iswinmini = false;
		} else {
			// Each later payout starts its own coroutine, so several delayed effects can be
			// pending at the same time. Each one appears one second after its own Win call.
			StartCoroutine (delayedEffect ());
		}
		// pointControl must be on the same GameObject as this component, because the amount is
		// handed to its setCredit.
		pointControl pc = gameObject.GetComponent<pointControl>();
		// Ids form four pay tiers for runs of 3, 4 and 5: ids 2 and 7 pay 45, 200 and 1200; ids 0
		// and 3 pay 15, 40 and 200; ids 4 and 6 pay 10, 30 and 150; ids 1 and 5 pay 5, 20 and 100.
		// An id outside 0 to 7, or a v other than 3, 4 or 5, reaches no setCredit call, but the
		// effect above has already been spawned.
		switch (id) {
		// Example: Win(0,4) matches only the v == 4 test here and calls setCredit(40). The three
		// ifs are mutually exclusive because v holds a single value.
		case 0:
			if(v == 3){
				pc.setCredit(15);
			} 
			if(v == 4){
				pc.setCredit(40);
			}
			if(v == 5){
				pc.setCredit(200);
			}
			break;
		case 1:
			if(v == 3){
				pc.setCredit(5);
			} 
			if(v == 4){
				pc.setCredit(20);
			}
			if(v == 5){
				pc.setCredit(100);
			}
			break;
		// Id 2 shares the highest tier with id 7. A five-cell run of either id reaches
		// setCredit(1200).
		case 2:
			if(v == 3){
				pc.setCredit(45);
			} 
			if(v == 4){
				pc.setCredit(200);
			}
			if(v == 5){
				pc.setCredit(1200);
			}
			break;
		case 3:
			if(v == 3){
				pc.setCredit(15);
			} 
			if(v == 4){
				pc.setCredit(40);
			}
			if(v == 5){
				pc.setCredit(200);
			}
			break;
		// Id 4 pays the same as id 6: 10, 30 or 150.
		case 4:
			if(v == 3){
				pc.setCredit(10);
			} 
			if(v == 4){
				pc.setCredit(30);
			}
			if(v == 5){
				pc.setCredit(150);
			}
			break;
		case 5:
			if(v == 3){
				pc.setCredit(5);
			} 
			if(v == 4){
				pc.setCredit(20);
			}
			if(v == 5){
				pc.setCredit(100);
			}
			break;
		case 6:
			if(v == 3){
				pc.setCredit(10);
			} 
			if(v == 4){
				pc.setCredit(30);
			}
			if(v == 5){
				pc.setCredit(150);
			}
			break;
		case 7:
			if(v == 3){
				pc.setCredit(45);
			} 
			if(v == 4){
				pc.setCredit(200);
			}
			if(v == 5){
				pc.setCredit(1200);
			}
			break;
	
		}
	}
	// hieu ung
	IEnumerator delayedEffect(){
		// The one-second wait puts later payout effects after the immediate one.
		yield return new WaitForSeconds(1f);
		// The delayed effect appears at row1[2] instead of row2[2], and is removed three seconds
		// after it spawns.
		GameObject expoint = Instantiate (expointoj, row1 [2].transform.position, Quaternion.identity) as GameObject;
		Destroy(expoint,3f);
		iswinmini = false;
	}
}
