/*
 * RGBFilter unchanged, so it sets its alpha from its slider.
 */
using UnityEngine;

public class LightColor : RGBFilter 
{

}
