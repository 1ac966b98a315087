using UnityEngine;

/// <summary>
/// One symbol of the 3x5 grid. id is the symbol (0 to 7) that matrix compares; seticon shows it.
/// </summary>
public class icon : MonoBehaviour {
	public int id;
	public Sprite[] sprites;
	public void seticon(int id){
		this.GetComponent<SpriteRenderer>().sprite=sprites[id];
	}
}
