/*
 * Sets this UI image to one of eight goal sprites, chosen from the current level. The choice is
 * made once in Start, so a later level change does not update the image.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Target : MonoBehaviour {

  //IMAGENES PARA MOSTRAR LA META DE DESTRUCCION
  public Sprite image_01;
  public Sprite image_02;
  public Sprite image_03;
  public Sprite image_04;
  public Sprite image_05;
  public Sprite image_06;
  public Sprite image_07;
  public Sprite image_08;

	/// <summary>
	/// A level outside 1 to 24 matches no line and leaves the Image with whatever sprite it already
	/// had.
	/// </summary>
	void Start () {
    
    //SEGUN EL LEVEL, MUESTRA UNA IMAGEN PARA RECORDAR LA META
    if(Controller.level == 1)  GetComponent<Image>().sprite = image_01;
    // Level n uses image number ((n - 1) mod 8) + 1; level 10 gives (9 mod 8) + 1 = 2, which is
    // image_02, and level 24 gives image_08.
    if(Controller.level == 2)  GetComponent<Image>().sprite = image_02;
    if(Controller.level == 3)  GetComponent<Image>().sprite = image_03;  
    if(Controller.level == 4)  GetComponent<Image>().sprite = image_04;   
    if(Controller.level == 5)  GetComponent<Image>().sprite = image_05;          
    if(Controller.level == 6)  GetComponent<Image>().sprite = image_06;
    if(Controller.level == 7)  GetComponent<Image>().sprite = image_07;
    if(Controller.level == 8)  GetComponent<Image>().sprite = image_08;
    // The cycle starts again at image_01 here, and again at level 17.
    if(Controller.level == 9)  GetComponent<Image>().sprite = image_01;
    if(Controller.level == 10) GetComponent<Image>().sprite = image_02;     
    if(Controller.level == 11) GetComponent<Image>().sprite = image_03;      
    if(Controller.level == 12) GetComponent<Image>().sprite = image_04;
    if(Controller.level == 13) GetComponent<Image>().sprite = image_05;
    if(Controller.level == 14) GetComponent<Image>().sprite = image_06; 
    if(Controller.level == 15) GetComponent<Image>().sprite = image_07;  
    if(Controller.level == 16) GetComponent<Image>().sprite = image_08;      
    if(Controller.level == 17) GetComponent<Image>().sprite = image_01;
    if(Controller.level == 18) GetComponent<Image>().sprite = image_02;
    if(Controller.level == 19) GetComponent<Image>().sprite = image_03; 
    if(Controller.level == 20) GetComponent<Image>().sprite = image_04;  
    if(Controller.level == 21) GetComponent<Image>().sprite = image_05;      
    if(Controller.level == 22) GetComponent<Image>().sprite = image_06;
    if(Controller.level == 23) GetComponent<Image>().sprite = image_07;
    if(Controller.level == 24) GetComponent<Image>().sprite = image_08;

	}

}
