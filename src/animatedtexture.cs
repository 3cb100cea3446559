using UnityEngine;

public class animatedtexture : MonoBehaviour {
	public float scrollSpeed = 0.5f;
	public Renderer rend;
	// Use this for initialization
	void Start () {
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// Offset grows with time: speed 0.5 at 4 seconds gives 2.
		float offset = Time.time * scrollSpeed;
		rend.material.SetTextureOffset ("_MainTex", new Vector2(offset, 0));
	}
}
