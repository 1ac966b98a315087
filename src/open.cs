/*
 * Thin wrappers over Application that open a URL, load a scene by name or index, or quit.
 */
using UnityEngine;
using UnityEngine.UI;


public class open : MonoBehaviour {
	public void openlink(string link){
		Application.OpenURL(link);
	}
	public void openScene(string nameScene){
		Application.LoadLevel(nameScene);
	}
	public void openSceneId(int id){
		Application.LoadLevel(id);
	}
	public void exitgae(){
		Application.Quit();
	}
}
