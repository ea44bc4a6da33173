/*
 * Turns its object by touch drag and is used on both the player body and the scoped camera. Each
 * frame it rebuilds two screen rectangles, a tiny one at the bottom-left corner and a larger one
 * over the lower part of the right quarter. A first-finger drag inside either one is ignored, so
 * controls there do not rotate the view. A second finger that moves while the first moves or holds
 * also rotates. Drag speed drops from 30 and 25 to 6 when the camera's field of view is 10 or 15.
 */
using System;
using UnityEngine;

public class rotateobject : MonoBehaviour
{
	public float sensitivityX = 5.0f;
	public float sensitivityY = 5.0f;

	float x;
	float y;
	public bool invertX;
	public bool invertY;

	public Camera maincamera;
	bool fire;

    Rect myRect;
	Rect myRect1;

	float speed = 30f;
	float speed1 = 25f;


	// Update is called once per frame
	void Update()
	{

		float w2 = Screen.width / 50f;
		float h2 = Screen.height / 50f;

		myRect = new Rect(0, (Screen.height - h2) , w2, h2);

		float w4 = Screen.width / 4f;
		float h4 = Screen.height / 1.6f;
		myRect1 = new Rect (Screen.width - w4, (Screen.height - h4), w4, h4);


		//for touch					
		if(Input.touchCount > 0)
		{


			// Touch positions start from the bottom-left, while these rectangles use top-origin
			// coordinates, so y is flipped before the hit test. On a 1000-pixel-tall screen, a
			// touch at y 10 becomes 990, which falls inside the 20-pixel bottom strip.
			Vector2 guitouch = new Vector2(Input.GetTouch(0).position.x, Screen.height - Input.GetTouch(0).position.y);
			if(Input.GetTouch(0).phase == TouchPhase.Moved && !myRect.Contains(guitouch) && !myRect1.Contains(guitouch))
			{
				Touch touchzero = Input.GetTouch(0);
				Vector2 deltaMovetouch = Input.GetTouch(0).deltaPosition;
				
				if(maincamera.fieldOfView == 10 || maincamera.fieldOfView==15)
				{
					speed = 6f;
					speed1 = 6f;
				}
				
				else
				{
					speed = 30f;
					speed1 = 25f;
				}
				
				
				// The pixel delta is scaled by frame time and then by speed: a 10-pixel drag at
				// 0.02 seconds per frame with speed 30 turns 6 degrees.
				deltaMovetouch.y = deltaMovetouch.y * Time.deltaTime;
				deltaMovetouch.x = deltaMovetouch.x * Time.deltaTime;
				// Vertical drag turns about the local x axis with its sign reversed, and
				// horizontal drag turns about the local y axis.
				transform.Rotate(-deltaMovetouch.y * speed1,deltaMovetouch.x * speed, 0);
				
				float yRot = transform.rotation.z;
				
				if(yRot >= 0)
				{
					yRot = 0;
				}
			}
		}
			
		// Runs in the same frame as the single-touch block, so two moving fingers can both add
		// rotation; the second finger is not tested against the rectangles.
		if(Input.touchCount > 1)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Stationary)
			{
					if(Input.GetTouch(1).phase == TouchPhase.Moved)
					{
						Touch touchone = Input.GetTouch(1);
						Vector2 deltaMovetouch1 = Input.GetTouch(1).deltaPosition;
						
						if(maincamera.fieldOfView == 10 || maincamera.fieldOfView==15)
						{
							speed = 6f;
							speed1 = 6f;
						}
						
						else
						{
							speed = 30f;
							speed1 = 25f;
						}
						deltaMovetouch1.y = deltaMovetouch1.y * Time.deltaTime;
						deltaMovetouch1.x = deltaMovetouch1.x * Time.deltaTime;
						transform.Rotate(-deltaMovetouch1.y * speed1, deltaMovetouch1.x * speed, 0);
						float yRot1 = transform.rotation.z;
						
						if(yRot1 >= 0)
						{
							yRot1 = 0;
						}
					}
			}

		}
	}

	void OnGUI ()
	{

	}

}
