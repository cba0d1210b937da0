using UnityEngine;
using System.Collections.Generic;
 
/// <summary>
/// The camera is used for placing labels, while distances are measured from this object's own
/// position.
/// </summary>
[RequireComponent (typeof (Camera))]  
/*  This script can be attached to any object that has the camera component.
    It enables you to label objects, while also displaying how far away they are from the camera.  
*/
public class LocationsAndDistances : MonoBehaviour {
   
    public Transform[] locations;  
    /*  The transform components in this array will be labeled.
        This array can initially be linked to GameObjects in the Inspector. 
    */
   
    public Transform locationsGameObject;  
    /* If you wish to label everything that's a child of a particular GameObject again link it
        in the Inspector, and the script will add the names of all it's children to the list of
        object the camera will make a polite note of. 
    */
   
    public Font optionalFont;  //To change the way the labels look
   
    private Transform[] combinedLocations; //The list of all locations found in the locations array and locationsGameObject
   
   
    //For the next set of variables, refer to variable names for an explanation on what each variable is for
   
    public int minimumFontSize = 10;
    public int maximumFontSize = 30;
   
    public Color fontColor = Color.yellow;
    public Color shadowColor = Color.black;
   
    //The pixel offset between the label and the rendered shadow
    public int shadowOffsetX = 1;
    public int shadowOffsetY = 1;
   
    public bool showDistance = true;  
    /* When showDistance is set to false, the distance will no longer be tagged onto the name.
        This is useful when labeling things like buildings at a distance. 
    */
   
    public int maximumDistance = 2000;
    public int minimumDistance = 10;
   
    /* If a label is less than maximumFontDistance away from the camera, then it will be rendered at maximumFontSize
    If a label is more than minimumFontDistance away from the camera, then it will be rendered at minimumFontSize
    For distances in between, these labels will be interpolated.
    */
   
    public int maximumFontDistance = 100;
    public int minimumFontDistance = 1000;
    public string worldUnit = "m";
   
    void Start () {
       
        List<Transform> locationList = new List<Transform> ();  //Initialising our combinedLocations List
        locationList.AddRange (locations); //Adding all objects in the locations array
       
        if (locationsGameObject) { 
            // Iterating a Transform yields only its direct children, not deeper descendants.
            foreach (Transform child in locationsGameObject) {
                locationList.Add (child);
            }  //Adding all the children of locationsGameObject
        }
       
        // The list is fixed here, so children added after Start are never labelled.
        combinedLocations = locationList.ToArray (); //Converting it into an array, all physical locations are now contained in combinedLocations
    }
   
    void OnGUI () {
        if (optionalFont) {  //If an optional font is used, we switch it in for the current text design
            GUI.skin.label.font = optionalFont;    
        }
         
        int fontSizeVariation = maximumFontSize - minimumFontSize; //The difference between the largest and smallest font
        // World units per font-size step. With the defaults, (1000 - 100) / (30 - 10) = 45 units
        // per point.
        float fontSizeDifference = (float)(minimumFontDistance - maximumFontDistance) / fontSizeVariation; //The distance the camera has to be away compared to the label to change font size
       
        foreach (Transform target in combinedLocations) {
            // Skips empty slots and objects destroyed after Start.
            if (!target) {
                continue;    
            }
            Vector3 screenSpot = camera.WorldToScreenPoint (target.position); //Converting from world-space to screen-space
            float distanceFromTarget = Vector3.Distance (target.position, transform.position); //Calculating how far away something is from the camera
            // The range checks below use this rounded value, so 9.6 units becomes 10 and passes
            // minimumDistance 10.
            int  distanceToTarget = Mathf.RoundToInt (distanceFromTarget); //Rounding from float to an int to make it neater on the eye
                   
            //Don't show the label if the label is behind the camera, outside the camera frustum, or out the max/min trigger distances range
            if (screenSpot != Vector3.zero
                && screenSpot.z > 1f
                && distanceToTarget <= maximumDistance
                && distanceToTarget >= minimumDistance) {
                   
                //Variable-sized text effect
                int fontScale = maximumFontSize - Mathf.RoundToInt ((distanceFromTarget - maximumFontDistance) / fontSizeDifference); //Depending on how far away something is (Stated in the inspector variables and fontSizeDifference), you'll get a different size font.
                // Example with defaults: at 550 units, 30 - (550 - 100) / 45 = 20. Closer than 100
                // would give more than 30 and farther than 1000 less than 10, hence the clamp.
                fontScale = Mathf.Clamp (fontScale, minimumFontSize, maximumFontSize); //However, this should never pass outside the defined range.
               
                string message = target.name; //The name of the transform is now stored in message
               
                if (showDistance) {
                    message = message + " (" + distanceToTarget + worldUnit + ")"; //Add the distance to the name
                }
               
                // This changes the shared skin's label style, so the size stays in effect for
                // every later label drawn with it.
                GUI.skin.label.fontSize = fontScale; //Setting the fontsize to the calculated value
                // The shadow is drawn first so the front text paints over it.
                GUI.contentColor = shadowColor; //Setting the colour to the shadow colour that we specify at the top
                // GUI y grows downward while screen y grows upward, hence Screen.height minus y.
                GUI.Label (new Rect (screenSpot.x + shadowOffsetX, Screen.height - (screenSpot.y) + shadowOffsetY, 500, 200), message); //Create a new label in the right spot
                GUI.contentColor = fontColor; //Move onto the front text as changing the colour more than once makes it tricky to distinguish
                GUI.Label (new Rect (screenSpot.x, Screen.height - (screenSpot.y), 500, 200), message); //Add the label in the right place. Different positioning with screenSpot as GUI is handled a little different.
            }
        }
    }
}
