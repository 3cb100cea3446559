/*
 * Makes a car bounce by tweening the local height of chosen wheels downward; each dance method
 * names this object's reset as the completion callback, and reset tweens all four wheels back to
 * their rest heights. Front wheels rest at 0.49 and back wheels at 0.507, so each bounce moves the
 * front further than the back.
 */
using UnityEngine;

public class dancecar : MonoBehaviour {
    
    /// <summary>
    /// Moved in local space, so bounce heights are relative to the car body.
    /// </summary>
    public GameObject frontLeftWheel,frontRightWheel,backRightWheel,backLeftWheel;
	// Use this for initialization
	void Start () 
    {
       
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Drops both front wheels to -0.3, 0.79 below rest; each wheel's tween calls reset on
	/// finishing, so reset runs once per wheel.
	/// </summary>
	public void danceF()
	{   
		iTween.MoveTo(frontLeftWheel,iTween.Hash("y",-0.3f,"time",1.0f,"delay",0.0f,"speed", 4.0f, "isLocal",true,"easetype",iTween.EaseType.linear,"oncomplete","reset","oncompletetarget",this.gameObject));
        iTween.MoveTo(frontRightWheel,iTween.Hash("y",-0.3f,"time",1.0f,"delay",0.0f,"speed", 4.0f , "isLocal",true,"easetype",iTween.EaseType.linear,"oncomplete","reset","oncompletetarget",this.gameObject));
        
	}
    public void danceB()
	{       
        iTween.MoveTo(backLeftWheel,iTween.Hash("y",-0.051f,"time",1.0f,"delay",0.0f , "speed", 4.0f , "isLocal",true,"easetype",iTween.EaseType.linear,"oncomplete","reset","oncompletetarget",this.gameObject));
        iTween.MoveTo(backRightWheel,iTween.Hash("y",-0.051f,"time",1.0f,"delay",0.0f,  "speed", 4.0f ,"isLocal",true,"easetype",iTween.EaseType.linear,"oncomplete","reset","oncompletetarget",this.gameObject));
	}

    /// <summary>
    /// Lowers the left side, front to -0.2 and back to -0.051.
    /// </summary>
    public void danceL()
	{
        iTween.MoveTo(frontLeftWheel,iTween.Hash("y",-0.2f,"time",1.0f,"delay",0.0f,"speed", 4.0f , "isLocal",true,"easetype",iTween.EaseType.linear,"oncomplete","reset","oncompletetarget",this.gameObject));
        iTween.MoveTo(backLeftWheel,iTween.Hash("y",-0.051f,"time",1.0f,"delay",0.0f,"speed", 4.0f , "isLocal",true,"easetype",iTween.EaseType.linear,"oncomplete","reset","oncompletetarget",this.gameObject));   
	}

    public void danceR()
	{
        iTween.MoveTo(frontRightWheel,iTween.Hash("y",-0.2f,"time",1.0f,"delay",0.0f,"speed", 4.0f , "isLocal",true,"easetype",iTween.EaseType.linear,"oncomplete","reset","oncompletetarget",this.gameObject));
        iTween.MoveTo(backRightWheel,iTween.Hash("y",-0.051f,"time",1.0f,"delay",0.0f,"speed", 4.0f ,"isLocal",true,"easetype",iTween.EaseType.linear,"oncomplete","reset","oncompletetarget",this.gameObject));
    }
 
    /// <summary>
    /// Sets no completion callback, so one dance call yields one down-and-up bounce rather than a
    /// loop.
    /// </summary>
    public void reset()
    {
        iTween.MoveTo(frontLeftWheel,iTween.Hash("y",0.49f,"time",1.0f,"delay",0.0f,"speed", 4.0f , "isLocal",true,"easetype",iTween.EaseType.linear));
        iTween.MoveTo(frontRightWheel,iTween.Hash("y",0.49f,"time",1.0f,"delay",0.0f,"speed", 4.0f , "isLocal",true,"easetype",iTween.EaseType.linear));
        iTween.MoveTo(backLeftWheel,iTween.Hash("y",0.507f,"time",1.0f,"delay",0.0f,"speed", 4.0f , "isLocal",true,"easetype",iTween.EaseType.linear));
        iTween.MoveTo(backRightWheel,iTween.Hash("y",0.507f,"time",1.0f,"delay",0.0f,"speed", 4.0f , "isLocal",true,"easetype",iTween.EaseType.linear));
    }
	       
}
