using UnityEngine;

public class CarSelectionSceneMultiresolution : MonoBehaviour
{

		GUITexture texture1;
		GUITexture texture2;
		// Use this for initialization
		void Start ()
		{
				Screen.orientation = ScreenOrientation.Landscape;
				
				texture1 = GameObject.FindGameObjectWithTag ("bg1").guiTexture;
				
				
				// Stretches the background to fill the screen, its inset centred on the texture
				// origin.
				Rect texture1Inset = new Rect (-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
				texture1.pixelInset = texture1Inset;
		
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
