using UnityEngine;

public class Utils
{

	//GetX Method multiresolutes the X -position accoring the screen resolution
    public static float getX(float valX)
    {
        // Maps a coordinate on the 800-wide reference to pixels; the percent steps cancel out. For
        // example, 400 on a 1280-wide screen gives 640.
        float percX = (valX / 800) * 100;
        return (percX / 100) * Screen.width;
    }

	//GetY Method multiresolutes the Y -position accoring the screen resolution
    public static float getY(float valY)
    {
        // Maps against a 480-high reference. For example, 240 on a 720-high screen gives 360.
        float percY = (valY / 480) * 100;
        return (percY / 100) * Screen.height;
    }

	//Escape quit method
    public bool isBackKeyPressed()
    {
        return Input.GetKeyDown(KeyCode.Escape);
    }

	//Scales the x position to the screen width
    public static float percX(float valX)
    {
        float percX = (valX / 800) * 100;
        return (percX / 100) * Screen.width;
    }

	//Scales the y position to the screen height
    public static float percY(float valY)
    {
        float percY = (valY / 480) * 100;
        return (percY / 100) * Screen.height;
    }
}
