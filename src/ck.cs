using UnityEngine;
using System.Collections;

/// <summary>
/// Limits the free reward video to three uses per run: can_show starts at 1 and the canvas is
/// removed once it reaches 4.
/// </summary>
[System.Serializable]
public class ck : MonoBehaviour 
{
	[System.NonSerialized]	public static int can_show = 1;

	public void  Start () {
  
  		//DESTRUYE EL CANVAS CON VIDEO GRATIS
  		if(can_show >= 4)
          Destroy(transform.parent.gameObject);
  
  	}
  	
  	public void  Button_Video () {
  
    	// The count is raised before the reward arrives, so quick taps cannot go over three
    	// videos.
    	if(can_show <= 3) {
    		can_show += 1;
        GameObject.Find("HeyZap").SendMessage("Video_Show", SendMessageOptions.DontRequireReceiver);  
        StartCoroutine("Reward");
      }
  
  	}
  
  	public IEnumerator Reward () {
  
    	// The money and sound come one second after the video request; the reward does not wait
    	// for the video to finish.
    	yield return new WaitForSeconds (1);
    
  		//DA DINERO VIRTUAL  
  		Controller.money += 5000;
  
   	  //SONIDO DE DINERO
  		GameObject.Find("Audio_Controller").SendMessage("Audio_Money", SendMessageOptions.DontRequireReceiver);
  		
  		//DESTRUYE EL CANVAS CON VIDEO GRATIS
  		if(can_show >= 4)
          Destroy(transform.parent.gameObject);
          
  	}
}
