/*
 * Loads a StartApp ad on start, and on Escape quits the application unless StartApp's back-press
 * handler returns true.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {
void Start () 
{
      StartApp.StartAppWrapper.loadAd();     
}
void Update ()
{
    if (Input.GetKeyUp(KeyCode.Escape)) 
    {
        if (StartApp.StartAppWrapper.onBackPressed(gameObject.name) == false)
          {
             exit();
          }   
    }
}
void exit(){
        Application.Quit ();
    }
}
