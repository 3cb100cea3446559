/*
 * Level buttons: each method places the object named "SUV" at a fixed start point, with lvl2 also
 * turning it, then loads the scene at build index 1, so all levels share one scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class lvl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void lvl1()
	{

		// Find searches by name on each call, so the SUV must exist and be named exactly this when
		// the button is pressed.
		GameObject.Find("SUV").GetComponent<Transform>().position=new Vector3 (-14.6f,-16,-23.7f);
		SceneManager.LoadScene (1);
	}
	public void lvl2()
	{
		
		GameObject.Find("SUV").GetComponent<Transform>().position=new Vector3 (-36.41f, -16, -45.1f);
		// Sets a yaw of 90 degrees about the y axis; the other methods leave the current rotation
		// unchanged.
		GameObject.Find("SUV").GetComponent<Transform>().rotation= Quaternion.Euler( new Vector3(0,90,0));
		SceneManager.LoadScene (1);
	}
	public void lvl3()
	{
		
		GameObject.Find("SUV").GetComponent<Transform>().position=new Vector3 (100f, -16, -14);
		SceneManager.LoadScene (1);
	}
	public void lvl4()
	{    
		GameObject.Find("SUV").GetComponent<Transform>().position=new Vector3 (220.6f, -4.1f, 76.5f);
		SceneManager.LoadScene (1);
	}
	public void lvl5()
	{    
		GameObject.Find("SUV").GetComponent<Transform>().position=new Vector3 (222.6f, -4.1f, 85.5f);
		SceneManager.LoadScene (1);
	}
	public void lvl6()
	{   
		GameObject.Find("SUV").GetComponent<Transform>().position=new Vector3 (-192.6f, -16.0f, 92.5f);
		SceneManager.LoadScene (1);
	}
	public void lvl7()
	{   
		GameObject.Find("SUV").GetComponent<Transform>().position=new Vector3 (-178.6f, -16.0f, 92.5f);
		SceneManager.LoadScene (1);
	}
	public void lvl8()
	{   
		GameObject.Find("SUV").GetComponent<Transform>().position=new Vector3 (-14.6f, -16.0f, -55.5f);
		SceneManager.LoadScene (1);
	}
}
